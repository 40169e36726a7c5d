// Stand-in for the Volumetric Fog & Mist asset (rendering not rebuilt): the fog colour is plain state.
using UnityEngine;

public class VolumetricFog : MonoBehaviour {
	public Color FogColor;
}
