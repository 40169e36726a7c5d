/*
 * Hides the object it is attached to when the stored NoCommercial preference equals 1.
 */
using UnityEngine;

using CodeStage.AntiCheat.ObscuredTypes;

public class CheckIfCommercialsOff : MonoBehaviour {

    void Start()
    {
        int NoCommercial = ObscuredPrefs.GetInt("NoCommercial");
        if (NoCommercial == 1)
        {
            this.gameObject.SetActive(false);
        }
    }
 
}
