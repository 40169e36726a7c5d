/*
 * Turns input names into calls on the TutorialScript component of TutorialGO. Movement strings go
 * to one of two handler sets, chosen by SecondStageBool, and punch strings go to the punch
 * handlers. Nothing is forwarded unless TutorialBool is set. Matching is exact and case-sensitive,
 * so unrecognised strings are ignored.
 */
using CodeStage.AntiCheat.Detectors;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class Tutorial_Send : MonoBehaviour
{
    public bool TutorialBool;
    public GameObject TutorialGO;
   
    /// <summary>
    /// False sends moves to the first-stage handlers, true sends them to the _BIG variants.
    /// </summary>
    public bool SecondStageBool;


    public void Tutorial_Send_MoveString(string MoveString)
    {
        if (TutorialBool)
        {
            if (SecondStageBool == false)
            {
                // Only Forward, Backward, Right and Left are matched, so a string such as
                // "forward" calls nothing.
                if (MoveString == "Forward")
                {
                    // TutorialScript is looked up on every call, so TutorialGO must carry that
                    // component or this line throws.
                    TutorialGO.GetComponent<TutorialScript>().RecieveResult_Moevemnt_Forward_1();
                }
                if (MoveString == "Backward")
                {
                    TutorialGO.GetComponent<TutorialScript>().RecieveResult_Moevemnt_Backward_1();
                }
                if (MoveString == "Right")
                {
                    TutorialGO.GetComponent<TutorialScript>().RecieveResult_Moevemnt_Right_1();
                }
                if (MoveString == "Left")
                {
                    TutorialGO.GetComponent<TutorialScript>().RecieveResult_Moevemnt_Left_1();
                }
            }
            else
            {
                // These are the same four names as above, mapped to the second-stage handlers.
                if (MoveString == "Forward")
                {
                    TutorialGO.GetComponent<TutorialScript>().RecieveResult_Moevemnt_Forward_1_BIG();
                }
                if (MoveString == "Backward")
                {
                    TutorialGO.GetComponent<TutorialScript>().RecieveResult_Moevemnt_Backward_1_BIG();
                }
                if (MoveString == "Right")
                {
                    TutorialGO.GetComponent<TutorialScript>().RecieveResult_Moevemnt_Right_1_BIG();
                }
                if (MoveString == "Left")
                {
                    TutorialGO.GetComponent<TutorialScript>().RecieveResult_Moevemnt_Left_1_BIG();
                }
            }
            
        }
    }
    
    /// <summary>
    /// Punches go to the punch lesson's handlers: Jab, Hook, Uppercut and BodyPunch.
    /// </summary>
    public void Tutorial_Send_PunchString(string PunchString)
    {
        // At most one handler runs per call: every check is made, but the four strings are
        // distinct.
        if (TutorialBool)
        {
            if (PunchString == "Jab")
            {
                TutorialGO.GetComponent<TutorialScript>().Tutorial_Jab();
            }
            if (PunchString == "Hook")
            {
                TutorialGO.GetComponent<TutorialScript>().TutorialHooks();
            }
            if (PunchString == "Uppercut")
            {
                TutorialGO.GetComponent<TutorialScript>().Tutorial_UpperCut();
            }
            if (PunchString == "BodyPunch")
            {
                TutorialGO.GetComponent<TutorialScript>().TutorialBodyPunches();
            }

        }
    }
}
