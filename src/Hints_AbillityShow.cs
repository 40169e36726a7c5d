/*
 * Shows a pending earned-ability notice with its coin count once, and shows the hints object half
 * a second after every tenth stage, with a stored counter capping how often hints appear.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class Hints_AbillityShow : MonoBehaviour
{
    
    public GameObject HintsGO;
    public CareerStageSwiping careerScript;
    public GameObject Show_Abillity_earned_Border;
    public Text Coins_Text;
    void Start()
    {
        if (ObscuredPrefs.GetInt("ShowAbillity") == 1)
        {
            Show_Abillity_earned_Border.SetActive(true);
            Coins_Text.text = ObscuredPrefs.GetInt("ShowCoins").ToString();
            // Resetting the flag means the notice appears only on the first Start after the flag
            // was set.
            ObscuredPrefs.SetInt("ShowAbillity", 0);
        }
    }
    IEnumerator StartDelayHints()
    {
        yield return new WaitForSeconds(0.5f);
        int HintsCounter = ObscuredPrefs.GetInt("Show_HintsCounter");
        // The counter persists in ObscuredPrefs, so stored values 0 to 5 pass and hints show at
        // most six times in total.
        if (HintsCounter < 6)
        {
            HintsCounter++;
            ObscuredPrefs.SetInt("Show_HintsCounter", HintsCounter);
            HintsGO.SetActive(true);
            StopCoroutine(StartDelayHints());
        }

    }
    public void CheckHints()
    {
        // Stages 10, 20 and so on trigger hints; stage 0 is excluded because 0 % 10 is also 0.
        if (careerScript.CurrentStageCounter % 10 == 0 && careerScript.CurrentStageCounter != 0)
        {

            StartCoroutine(StartDelayHints());
        }
    }
}
