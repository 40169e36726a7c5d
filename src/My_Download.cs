/*
 * Downloads numbered JPG images folder by folder from a server into Application.persistentDataPath
 * and shows progress as a widening bar. Start sizes the bar and launches DownloadNext, a coroutine
 * that fetches one file per run and then starts the next run itself. FolderCounter picks the
 * folder and DownloadingInt picks the file, and a failed request moves on to the next folder.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;


public class My_Download : MonoBehaviour {

	public string ProjectFolderString;

	public Image ProgressDownloadBar;

	public Text ProgressText;

	private float intervalldownloadbar;

	public  GameObject StartSeqBtnGO;

	public string url;
	private string GeneratedURL;

	private RectTransform rt;
	private float StartRectSizeX;

	public byte[] test;

	public int DownloadingInt;

	private int FolderCounter;

	public System.Collections.Generic.List<string> SubFolderOnServer = new System.Collections.Generic.List<string>();

	public System.Collections.Generic.List<int> SubfolderFileCount = new System.Collections.Generic.List<int>();

	void Start () {

		rt = ProgressDownloadBar.GetComponent<RectTransform>();

		StartRectSizeX = rt.sizeDelta.x;


		// This is the bar width per file for the first folder, so SubfolderFileCount needs at
		// least one entry; for example, a bar 600 wide with 30 files gives 20.
		intervalldownloadbar = StartRectSizeX / SubfolderFileCount[0];

		rt.sizeDelta = new Vector2(0f,rt.sizeDelta.y);

		StartDownload ();

	}

	public void StartDownload()
	{

		StartCoroutine (DownloadNext());
	}


	IEnumerator DownloadNext ()
	{



		Texture2D tex = new Texture2D (4, 4, TextureFormat.ETC2_RGB, false);
		GeneratedURL =  "https://www.downloads.example/"  + ProjectFolderString + "/" + SubFolderOnServer[FolderCounter] + "/Seq" + DownloadingInt.ToString() + ".jpg";
		Debug.Log ("DL: " + GeneratedURL);
			// Start a download of the given URL
			WWW www = new WWW(GeneratedURL); 


			// Wait for download to complete
			yield return www;

			// A request error ends the current folder: the file index goes back to 0 and the next
			// folder begins.
			if (www.error != null || www == null && www.isDone) {
			Debug.Log ("Next Folder");
				FolderCounter++;
				DownloadingInt = 0;
				if (FolderCounter < SubfolderFileCount.Count)
				{
				intervalldownloadbar = StartRectSizeX / SubfolderFileCount[FolderCounter];
				}
			} else {	
			


			System.IO.Directory.CreateDirectory (Application.persistentDataPath + "/" + SubFolderOnServer[FolderCounter] + "/");
			System.IO.File.WriteAllBytes (Application.persistentDataPath + "/" + SubFolderOnServer[FolderCounter] + "/Seq" + DownloadingInt.ToString() + ".jpg", www.bytes);

				
			// The width is set before the index goes up, so saving file 5 with a step of 20 gives
			// a bar 100 wide.
			rt.sizeDelta = new Vector2(intervalldownloadbar * DownloadingInt,rt.sizeDelta.y);

				
			Debug.Log (Application.persistentDataPath + "/" + SubFolderOnServer[FolderCounter] + "/Seq" + DownloadingInt.ToString() + ".jpg");
			DownloadingInt++;

		StartCoroutine (DownloadNext());
			}



		// Only a folder switch leaves DownloadingInt at 0, so that case starts the next download
		// here; past the last folder the text shows DONE.
		if (FolderCounter >= SubFolderOnServer.Count)
		{

	
			ProgressText.text = "DONE";
		} else if (DownloadingInt == 0) {
			StartCoroutine (DownloadNext());
		}
	}

}
