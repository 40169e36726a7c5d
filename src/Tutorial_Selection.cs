/*
 * Saves the given tutorial number in obscured player prefs under key TutorialChoosen.
 */
using CodeStage.AntiCheat.Detectors;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class Tutorial_Selection : MonoBehaviour
{
    public void TutorialSelection(int TutorialInt){
        ObscuredPrefs.SetInt("TutorialChoosen",TutorialInt);
    }


}
