/*
 * Shows or hides offline-only objects based on network reachability, at scene start and again
 * whenever the app resumes from pause. The check runs only while the NoCommercial preference is 0;
 * otherwise the objects keep their scene state. It also records the result in the shared LoadLevel
 * script's OfflineBool: false when reachable, and true when not. In the unreachable case it also
 * shows a no-internet border.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using CodeStage.AntiCheat.ObscuredTypes;

public class CheckOnline : MonoBehaviour {

    public GameObject[] OfflineGO;
    public GameObject LoadLevelGO;
    public GameObject NoInternetBorderGO;
    public LoadLevel loadlevelscript;

    // Use this for initialization
    void Start ()
    {
        if (ObscuredPrefs.GetInt("NoCommercial") == 0)
        {
            if (Application.internetReachability != NetworkReachability.NotReachable)
            {                      
                loadlevelscript.OfflineBool = false;
                for (int i = 0; i < OfflineGO.Length; i++)
                {
                    OfflineGO[i].SetActive(false);
                }
            }
            else
            {
                // StartCoroutine runs the coroutine body up to its first yield straight away, so
                // OfflineBool and the border are set before this loop runs.
                StartCoroutine(StartNoConnectionPopup());
                for (int i = 0; i < OfflineGO.Length; i++)
                {
                    OfflineGO[i].SetActive(true);
                }
            }
        }
    }

    void OnApplicationPause(bool pauseStatus)
    {
        // pauseStatus is false when the app comes back from pause, so the check repeats on resume.
        if (!pauseStatus)
        {
            ApplicationPause();
        }
    }

    void ApplicationPause()
    {
        if (ObscuredPrefs.GetInt("NoCommercial") == 0)
        {
            if (Application.internetReachability != NetworkReachability.NotReachable)
            {
                loadlevelscript.OfflineBool = false;
                for (int i = 0; i < OfflineGO.Length; i++)
                {
                    OfflineGO[i].SetActive(false);
                }
            }
            else
            {
                StartCoroutine(StartNoConnectionPopup());
                for (int i = 0; i < OfflineGO.Length; i++)
                {
                    OfflineGO[i].SetActive(true);
                }
            }
        }
    }


    IEnumerator StartNoConnectionPopup()
    {
        loadlevelscript.OfflineBool = true;
        NoInternetBorderGO.SetActive(true);
        yield return new WaitForSeconds(2.50f);
    }
}
