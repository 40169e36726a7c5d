/*
 * Starts a career run from the selection screen. LoadLevelFunc resets the time scale, records the
 * chosen fighter's name and creates a zero career stage for that fighter if none is saved. It then
 * shows a blocker or the loading screen and starts the asynchronous level load. SaveGameMode
 * stores the mode string that Show_Your_Fighter reads at start.
 */
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class StartCareer : MonoBehaviour
{

    public bool DelayBool;
    public GameObject UIBlockerGO;
    public GameObject LoadingScreen;

    public CareerSelection Career_Selection_Script;

    public AudioClip BoostSound;


    public GameObject FlashLightsGO;

    int YourStageInt;




    /// <summary>
    /// With DelayBool set, the loading screen appears only after a one-second wait. The coroutine
    /// then yields until the load reports done.
    /// </summary>
    IEnumerator StartLoading(string LevelName)
    {

        if (DelayBool)
        {
            yield return new WaitForSeconds(1f);
            LoadingScreen.SetActive(true);
        }

        var async = Application.LoadLevelAsync(LevelName);


        while (!async.isDone)
        {
            yield return async;
        }

    }


    /// <summary>
    /// Needs an AudioSource on this object, and its clip is replaced by BoostSound before playing.
    /// </summary>
    void Play2Anims()
    {
        FlashLightsGO.SetActive(true);
        Career_Selection_Script.PreviousPlayer1GO.GetComponent<Animator>().SetBool("Ready", true);

        gameObject.GetComponent<AudioSource>().clip = BoostSound;
        gameObject.GetComponent<AudioSource>().Play();
    }

    public void LoadLevelFunc(string LevelName)
    {


        // WaitForSeconds uses scaled time, so at a time scale of 0 the one-second delay in
        // StartLoading would never end.
        Time.timeScale = 1;

        string CurrentFighter = Career_Selection_Script.Script_Prefab_Player1.Name;

        ObscuredPrefs.SetString("Current_Career_Fighter", CurrentFighter);

        // The key includes the fighter name, so each fighter has its own stage. An existing stage
        // is never reset here.
        if (!ES2.Exists(CurrentFighter + "Career.txt" + "?tag=" + "CareerStage"))
        {
            ES2.Save<int>(0, CurrentFighter + "Career.txt" + "?tag=" + "CareerStage");
        }


        if (DelayBool)
        {
            UIBlockerGO.SetActive(true);
        }
        else
        {
            LoadingScreen.SetActive(true);

        }

        // Starting the coroutine by name passes LevelName as its single argument.
        StartCoroutine("StartLoading", LevelName);
    }



    public void SaveGameMode(string GameModeS)
    {
        ES2.Save<string>(GameModeS, "Current_GameMode.txt" + "?tag=" + "Name");

    }









}
