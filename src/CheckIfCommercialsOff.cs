using UnityEngine;

using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Hides the object it sits on when the ad-free flag NoCommercial reads 1. A missing key reads as
/// 0, so the object stays shown.
/// </summary>
public class CheckIfCommercialsOff : MonoBehaviour {

    void Start()
    {
        int CommercialsOn = ObscuredPrefs.GetInt("NoCommercial");
        if (CommercialsOn == 1)
        {
            this.gameObject.SetActive(false);
        }
    }
 
}
