/*
 * Plays an intro movie from persistentDataPath/Movies, downloading it first when the file is not
 * there, and once playback starts or is given up it enables the PlayMovie and ZipTest components
 * on the same object. Start checks for the local file, and Start2 handles the download and the
 * fallback.
 */
using UnityEngine;
using System.Collections;

public class DL_Video : MonoBehaviour
{

    WWW www;

    private bool Once;

	void Start()
	{
        if(System.IO.File.Exists(Application.persistentDataPath + "/Movies/Intro.mp4"))
        {
            Debug.Log(Application.persistentDataPath + "/Movies/Intro.mp4");
            StartCoroutine (PlayMovie ());
        }
        else
        {
            Debug.Log("Start2");
            StartCoroutine(Start2());
        }
	}

	/// <summary>
	/// The two components are enabled 0.05 s after the full-screen playback call.
	/// </summary>
	protected IEnumerator PlayMovie(){
        Handheld.PlayFullScreenMovie(Application.persistentDataPath + "/Movies/Intro.mp4",
            Color.black,
            FullScreenMovieControlMode.Hidden);

		yield return new WaitForSeconds (0.05f);
        GetComponent<PlayMovie>().enabled = true;
        GetComponent<ZipTest>().enabled = true;
	}

    /// <summary>
    /// Runs when no movie file is available, so the following components still start.
    /// </summary>
    private void withoutVideo()
    {
        GetComponent<PlayMovie>().enabled = true;
        GetComponent<ZipTest>().enabled = true;
    }

    IEnumerator Start2()
    {
        string url = "https://www.intro-video.example/MuayThai2Intro/Intro.mp4";
        www = new WWW(url);
        yield return www;
        // On success the bytes are written and playback starts, and Once records this so the check
        // below does not start it again. On a download error this block is skipped, the later
        // check finds no file, and withoutVideo runs.
        if (www.isDone && www.error == null)
        {
            System.IO.Directory.CreateDirectory(Application.persistentDataPath + "/Movies/");
            System.IO.File.WriteAllBytes(Application.persistentDataPath + "/Movies/Intro.mp4", www.bytes);
            if (System.IO.File.Exists(Application.persistentDataPath + "/Movies/Intro.mp4"))
            {
                StartCoroutine(PlayMovie());
                Once = true;
            }
            else
            {
                withoutVideo();
            }
        }
            yield return new WaitForSeconds(0.05f);

        if (!Once)
        {
            if (System.IO.File.Exists(Application.persistentDataPath + "/Movies/Intro.mp4"))
            {
                StartCoroutine(PlayMovie());
            }
            else
            {
                withoutVideo();
            }
        }
    }

}
