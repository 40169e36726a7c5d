// Stand-in for the Standard Assets image effect ColorCorrectionCurves (rendering not rebuilt): only enabled, from Behaviour.
using UnityEngine;

public class ColorCorrectionCurves : MonoBehaviour {
}
