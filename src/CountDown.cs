/*
 * Runs a spoken count from 1 to 10 with audio and a text animation for each number, then ends with
 * a fighter either getting up or staying down. StartCountDown launches the coroutine, and other
 * code can steer it through the public fields PlayerLayDownBool, GettingUPInt and GettingUPStop.
 * Each number after 1 is shown only while GettingUPStop is false. The outcome goes to one of the
 * two HealthScript instances.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class CountDown : MonoBehaviour {

    public Text CountDownText;
    public AudioSource AudioS;
    public AudioClip One;
    public AudioClip Two;
    public AudioClip Three;
    public AudioClip Four;
    public AudioClip Five;
    public AudioClip Six;
    public AudioClip Seven;
    public AudioClip Eight;
    public AudioClip Nine;
    public AudioClip Ten;
    public AudioClip Out;
    public Animator CountTextAnimC;
    public AudioSource BackGroundBeep;
    public AudioClip Beep;
    /// <summary>
    /// Picks which fighter the count is about: true targets Player1HealthScript at the end, false
    /// targets Player2HealthScript.
    /// </summary>
    public bool PlayerLayDownBool;
    public bool GettingUPStop;
    /// <summary>
    /// Number at which the count stops, checked after each of 2 through 9 is shown and only while
    /// PlayerLayDownBool is false; for example, 4 stops the count right after 4 is shown.
    /// </summary>
    public int GettingUPInt;
    public HealthScript Player1HealthScript;
    public HealthScript Player2HealthScript;

    public void StartCountDown() {

        StartCoroutine(StartCounting());

    }

    IEnumerator StartCounting() {

        // Cleared first so no stale text shows during the initial 1.15-second pause.
        CountDownText.text = "";
        yield return new WaitForSeconds(1.15f);
        BackGroundBeep.PlayOneShot(Beep);
        CountDownText.text = "1";
        AudioS.PlayOneShot(One);
        gameObject.SetActive(true);
        CountTextAnimC.Play("Start");
        yield return new WaitForSeconds(1.00f);
        if (!GettingUPStop)
        {
            CountDownText.text = "2";
            AudioS.PlayOneShot(Two);
            CountTextAnimC.Play("Start");
            // Each later step repeats this pattern: wait one second, show and voice the next
            // number, then set GettingUPStop if GettingUPInt matches it; once it is set, every
            // later step is skipped.
            if (PlayerLayDownBool == false && GettingUPInt == 2)
            {
                GettingUPStop = true;
            }
        }
        if (!GettingUPStop)
        {
            yield return new WaitForSeconds(1.00f);
            CountDownText.text = "3";
            AudioS.PlayOneShot(Three);
            CountTextAnimC.Play("Start");
            if (PlayerLayDownBool == false && GettingUPInt == 3)
            {
                GettingUPStop = true;
            }
        }
        if (!GettingUPStop)
        {
            yield return new WaitForSeconds(1.00f);
            CountDownText.text = "4";
            AudioS.PlayOneShot(Four);
            CountTextAnimC.Play("Start");
            if (PlayerLayDownBool == false && GettingUPInt == 4)
            {
                GettingUPStop = true;
            }
        }
        if (!GettingUPStop)
        {
            yield return new WaitForSeconds(1.00f);
            CountDownText.text = "5";
            AudioS.PlayOneShot(Five);
            CountTextAnimC.Play("Start");
            if (PlayerLayDownBool == false && GettingUPInt == 5)
            {
                GettingUPStop = true;
            }
        }
        if (!GettingUPStop)
        {
            yield return new WaitForSeconds(1.00f);
            CountDownText.text = "6";
            AudioS.PlayOneShot(Six);
            CountTextAnimC.Play("Start");
            if (PlayerLayDownBool == false && GettingUPInt == 6)
            {
                GettingUPStop = true;
            }
        }
        if (!GettingUPStop)
        {
            yield return new WaitForSeconds(1.00f);
            CountDownText.text = "7";
            AudioS.PlayOneShot(Seven);
            CountTextAnimC.Play("Start");
            if (PlayerLayDownBool == false && GettingUPInt == 7)
            {
                GettingUPStop = true;
            }
        }
        if (!GettingUPStop)
        {
            yield return new WaitForSeconds(1.00f);
            CountDownText.text = "8";
            AudioS.PlayOneShot(Eight);
            CountTextAnimC.Play("Start");
            if (PlayerLayDownBool == false && GettingUPInt == 8)
            {
                GettingUPStop = true;
            }
        }
        if (!GettingUPStop)
        {
            yield return new WaitForSeconds(1.00f);
            CountDownText.text = "9";
            AudioS.PlayOneShot(Nine);
            CountTextAnimC.Play("Start");
            if (PlayerLayDownBool == false && GettingUPInt == 9)
            {
                GettingUPStop = true;
            }
        }
        if (!GettingUPStop)
        {
            yield return new WaitForSeconds(1.00f);
            CountDownText.text = "10";
            AudioS.PlayOneShot(Ten);
            CountTextAnimC.Play("Start");
        }
        yield return new WaitForSeconds(1.00f);
        // OUT is written first but is cleared at once when the count was stopped, so it stays
        // visible only in the full-count branch.
        CountDownText.text = "OUT";
        if (GettingUPStop)
        {
            // Stopped count: the chosen fighter gets up and this object stays active.
            CountDownText.text = "";
            if (PlayerLayDownBool)
            {
                Player1HealthScript.GetUpGround();
            }
            else
            {
                Player2HealthScript.GetUpGround();
            }
        }
        else
        {
            yield return new WaitForSeconds(1.00f);
            CountDownText.text = "";
            if (PlayerLayDownBool)
            {
                Player1HealthScript.LayDownGround();
            }
            else
            {
                Player2HealthScript.LayDownGround();
            }
            // Hiding the object comes last because deactivating it also stops coroutines running
            // on it.
            gameObject.SetActive(false);
        }
    }

}
