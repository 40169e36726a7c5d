/*
 * Gates startup on the Android main expansion (OBB) file. OnGUI, which Unity can call several
 * times per frame, draws the background and status, loads MovieScene once the main OBB path
 * exists, and otherwise asks GooglePlayDownloader to fetch it; two bool flags keep each action
 * from repeating. The loadLevel coroutine is a separate polling route: it checks every half second
 * for the OBB, loads it through the WWW cache and then opens MovieScene.
 */
using UnityEngine;
using System.Collections;

public class MyDownloadObbExample : MonoBehaviour
{
	string expPath;
	string logtxt;
	bool alreadyLogged;
	bool downloadStarted;
	public Texture2D background;
	bool StartDownloadOnce;
	void log(string t)
	{
		logtxt += t + "\n";
		print("MYLOG " + t);
	}

	void OnGUI()
	{
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), background, ScaleMode.StretchToFill);
		if (!GooglePlayDownloader.RunningOnAndroid())
		{
			GUI.Label(new Rect(10, 10, Screen.width-10, 20), "Use GooglePlayDownloader only on Android device!");
			return;
		}

		expPath = GooglePlayDownloader.GetExpansionFilePath();
		if (expPath == null)
		{
			GUI.Label(new Rect(10, 10, Screen.width-10, 20), "External storage is not available!");
		}
		else
		{
			string mainPath = GooglePlayDownloader.GetMainOBBPath(expPath);
			GUI.Label(new Rect(10, 10, Screen.width-10, 20), "Main = ..." + (mainPath == null ? " NOT AVAILABLE" : mainPath.Substring(expPath.Length)));

			if(mainPath != null && !alreadyLogged){
				StartNewScene();
				alreadyLogged = true;
			}

			// StartDownloadOnce limits FetchOBB to the first GUI event that finds no main OBB.
			if(mainPath == null && StartDownloadOnce == false)
			{
				GUI.Label(new Rect(20, 20, Screen.width-10, 30), "XXX = ..." + (mainPath == null ? " NOT AVAILABLE" : mainPath.Substring(expPath.Length)));
				GooglePlayDownloader.FetchOBB();
				StartDownloadOnce = true;
			}
		}
	}
	void StartNewScene(){
		UnityEngine.SceneManagement.SceneManager.LoadScene("MovieScene");
	}

	protected IEnumerator loadLevel()
	{
		string mainPath;
		do{
			yield return new WaitForSeconds(0.5f);
			mainPath = GooglePlayDownloader.GetMainOBBPath(expPath);
			log("waiting mainPath " + mainPath);

		}while (mainPath == null);

		if (!downloadStarted)
		{
			downloadStarted = true;
			string uri = "file://" + mainPath;
			WWW www = WWW.LoadFromCacheOrDownload(uri, 0);

			yield return www;

			if (www.error != null)
			{
				yield break;
			}
			UnityEngine.SceneManagement.SceneManager.LoadScene("MovieScene");
		}
	}
}
