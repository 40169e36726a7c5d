/*
 * Counts down a three-minute round, with minutes in TimeInt and seconds in timer. When the last
 * minute runs out it either starts the next round through StartScript and disables itself, or,
 * after round 12, calls WinningByPoints.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoundTimer : MonoBehaviour {

	public Text RoundTimerText, RoundsText;
	public GameObject GameLogicGO;
    public float SpeedTime;
    public float timer;
    public int TimeInt;
    public int RoundsInt1;
    public GameObject SoundsGO;
    bool PlaySoundOnce;
    public Controller controllerscript;
    public AICombat aiscript;
    int oldtime;
    float slowdownspeed;

    // Use this for initialization
    void Start () {
        RoundsInt1 = 1;
        RoundTimerText.text = "3:00";
        
        slowdownspeed = 1;
	}

	public void ResetTimer()
	{
		timer = 0;
		TimeInt = 3;
	}

    public void SlowDownClinch()
    {
        
        if (timer <= 9.49f && TimeInt == 0)
        {
            // The factor scales with time left: at 8.49 s it is 1 and at 4.49 s it is 0.5. Below
            // 0.49 s it would go negative, so 0.05 is used instead.
            slowdownspeed = (timer - 0.49f) / 8;
            if(slowdownspeed < 0)
            {
                slowdownspeed = 0.05f;
            }
        }
        
    }

    void Update () {
        timer -= Time.deltaTime * SpeedTime * slowdownspeed;
        // ToString("0") rounds, so below 9.49 the seconds have one digit and need the ":0"
        // padding, as in 2:07.
        if (timer < 9.49)
        {
            RoundTimerText.text = TimeInt.ToString() + ":0" + timer.ToString("0");
            if(TimeInt < 1)
            {
                aiscript.NotCloseToTheEndOfTheRound = true;
            }
            
        }
        
        
        else
        {
            aiscript.NotCloseToTheEndOfTheRound = false;
            if ((int)timer != oldtime)
            {
                
                RoundTimerText.text = TimeInt.ToString() + ":" + timer.ToString("0");
                
                oldtime = (int)timer;
                
            }
        }

		// At this point a minute is taken off and the seconds restart at 60. After ResetTimer, the
		// first frame turns 3:00 into 2:60.
		if (timer < 0.49f) {
			TimeInt -= 1;
			timer = 60;
		}

        if (TimeInt == 0 && timer < 10 && PlaySoundOnce == false)
        {
            PlaySoundOnce = true;
            SpeedTime = 1.0f;
            SoundsGO.GetComponent<Sounds>().RoundEndsTappingFunc();
            
        }
        
		// TimeInt reaches -1 only when the final minute has run out.
		if (TimeInt == -1 && PlaySoundOnce) {
			RoundsInt1 += 1;
            slowdownspeed = 1;
			if (RoundsInt1 <= 12) {
				
				RoundsText.text = RoundsInt1.ToString ();
				GameLogicGO.GetComponent<StartScript> ().NextRound ();
                TimeInt = 3;
				timer = 0;
				RoundTimerText.text = "3:00";
                PlaySoundOnce = false;
                SpeedTime = 2.25f;
                gameObject.GetComponent<RoundTimer>().enabled = false;
            }
            else
            {
                GetComponent<WinningByPoints>().WinPoints();
            }
		}
	}
}
