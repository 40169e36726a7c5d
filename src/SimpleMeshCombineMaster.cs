using UnityEngine;

/// <summary>
/// Only stores the lightmap UV flag; this class has no behaviour.
/// </summary>
public class SimpleMeshCombineMaster : MonoBehaviour {
	public bool generateLightmapUV = false;    // whether to generate Lightmap UV for the new mesh

}
