/*
 * Picks the next scene from a one-shot multiplayer flag, then loads it asynchronously after a
 * short delay.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;

public class ContinuenExtScene : MonoBehaviour {

    string NextSceneString;

    void Start()
    {

        // Started before NextSceneString is assigned; the 0.3-second wait inside means the name is
        // set before loading begins.
        StartCoroutine(DelayLoading());
        if (ObscuredPrefs.GetInt("Send_Multiplayer") == 1)
        {
            NextSceneString = "MultiPlayerSelection";
            ObscuredPrefs.SetInt("Send_Multiplayer", 0);
        }
        else
        {
            NextSceneString = "MMA_GameScene";
            // Reset in either branch, so the flag applies once.
            ObscuredPrefs.SetInt("Send_Multiplayer", 0);
        }
     
    }
    IEnumerator DelayLoading()
    {
        Resources.UnloadUnusedAssets();
        yield return new WaitForSeconds(0.3f);
        StartCoroutine("StartLoading");
    }

    IEnumerator StartLoading()
    {
        yield return SceneManager.LoadSceneAsync(NextSceneString);
    }
}
