/*
 * Randomly triggers one timed rage phase per match. Update rolls a random number every Interval
 * seconds until a rage fires. StartRage then gives one side energy and a faster animator Speed
 * while slowing the other side. The background animator speeds up over the rage, and after 8.75 s
 * EndRage puts back the base speeds captured in Start. AIBool picks the winning side: false
 * favours Player1 with rage images, sound and camera rotation, while true favours Player2 through
 * its AICombat. Reset and StartAgain leave RageBoolOnce untouched, so they do not allow another
 * roll.
 */
using UnityEngine;

public class RandomRage : MonoBehaviour 
{
	public float RandomRangePercentage;
	public float Interval;
	public float AddDamageValue;
	public GameObject SoundsGO;
	public float RandomTimer;
	public bool RageBool;
	public GameObject RageImgPlayer;
	public GameObject RageBGImage;
	public float RageTimer;
	public bool RageBoolOnce;
	public float StartEnergyRegen;
	public AudioClip RageSound;
	public bool AIBool;
	public bool TutorialBool;
	public GameObject TutorialGO;
	public GameObject Player1;
	public GameObject Player2;
	public GameObject MainCamGO;
	public GameObject SubCamGO;

	private float GetSpeedFP1;
	private float BaseSpeedP1;
	private float GetSpeedFP2;
	private float BaseSpeedP2;

	void Start()
	{
		StartEnergyRegen = Player1.GetComponent<HealthScript> ().energyRegen2;
		// EndRage restores these base speeds, which are captured once here, so any Speed change
		// made after Start is overwritten when a rage ends.
		BaseSpeedP1 = Player1.GetComponent<Animator> ().GetFloat ("Speed");
		BaseSpeedP2 = Player2.GetComponent<Animator> ().GetFloat ("Speed");
	}

	public void RageSoundFunc()
	{
		SoundsGO.GetComponent<AudioSource> ().clip = RageSound;
		SoundsGO.GetComponent<AudioSource> ().Play ();
	}

	void StartRage()
	{
		if (!AIBool) 
		{
			RageImgPlayer.SetActive (true);
			RageBGImage.SetActive (true);
			RageSoundFunc ();

			Player1.GetComponent<HealthScript> ().GetEnergy (200f);
			GetSpeedFP1 = Player1.GetComponent<Animator> ().GetFloat ("Speed");
			// Speed changes stack on the current value, for example 1.0 becomes 1.15 for the
			// favoured player and 0.9 for the other.
			GetSpeedFP1 = GetSpeedFP1 * (1.15f);
			Player1.GetComponent<Animator> ().SetFloat ("Speed",GetSpeedFP1);

			GetSpeedFP2 = Player2.GetComponent<Animator> ().GetFloat ("Speed");
			GetSpeedFP2 = GetSpeedFP2 * (0.9f);
			Player2.GetComponent<Animator> ().SetFloat ("Speed",GetSpeedFP2);

			MainCamGO.GetComponent<CameraScript> ().CamRotatePlayer1 = true;
		}

		if (AIBool) 
		{
			RageImgPlayer.SetActive (true);

			Player2.GetComponent<AICombat> ().MoreAgressivF = 0.5f;
			Player2.GetComponent<HealthScript> ().GetEnergy (200f);

			GetSpeedFP1 = Player1.GetComponent<Animator> ().GetFloat ("Speed");
			GetSpeedFP1 = GetSpeedFP1 * (0.9f);
			Player1.GetComponent<Animator> ().SetFloat ("Speed",GetSpeedFP1);

			GetSpeedFP2 = Player2.GetComponent<Animator> ().GetFloat ("Speed");
			GetSpeedFP2 = GetSpeedFP2 * (1.15f);
			Player2.GetComponent<Animator> ().SetFloat ("Speed",GetSpeedFP2);
		}
	}
	void EndRage()
	{
		// The time scale is forced back to normal whatever set it.
		Time.timeScale = 1f;
		if (!AIBool) 
		{
			RageImgPlayer.SetActive (false);
			MainCamGO.GetComponent<CameraScript> ().CamRotatePlayer1 = false;
			RageBGImage.SetActive (false);
			RageBGImage.GetComponent<Animator> ().speed = 1f;

			Player1.GetComponent<Animator> ().SetFloat ("Speed",BaseSpeedP1);
			Player2.GetComponent<Animator> ().SetFloat ("Speed",BaseSpeedP2);

			if (TutorialBool) 
			{
				TutorialGO.GetComponent<TutorialScript> ().Reset_Rage_Event ();
			}
		}

		if (AIBool) 
		{
			RageImgPlayer.SetActive (false);
			MainCamGO.GetComponent<CameraScript> ().CamRotatePlayer2 = false;

			Player2.GetComponent<AICombat>().MoreAgressivF = 0f;

			Player1.GetComponent<Animator> ().SetFloat ("Speed",BaseSpeedP1);
			Player2.GetComponent<Animator> ().SetFloat ("Speed",BaseSpeedP2);
		}
	}

	/// <summary>
	/// Also runs EndRage when no rage is active, which hides the rage images and snaps both players
	/// back to their base speeds.
	/// </summary>
	public void Reset()
	{
		RageBool = false;
		RageTimer = 0f;
		RandomTimer = 0f;
		EndRage ();
	}

	/// <summary>
	/// Clears the same timers as Reset but skips EndRage, so the effects of an active rage stay in
	/// place.
	/// </summary>
	public void StartAgain()
	{
		RageBool = false;
		RageTimer = 0f;
		RandomTimer = 0f;
	}

	void Update () 
	{
		if (!RageBoolOnce) {
			RandomTimer += Time.deltaTime;
			if (RandomTimer > Interval) {
				// The int overload returns 1000 to 99999, so after dividing by 1000 the value is
				// 1.000 to 99.999. With RandomRangePercentage 20, ints 1000 to 19999 pass, which
				// is 19000 of 99000, about 19.2% per roll.
				float RandomFloat = UnityEngine.Random.Range (1000, 100000);
				RandomFloat /= 1000f;
				if (RandomFloat < RandomRangePercentage) {
					StartRage ();
					RageBool = true;
					RageBoolOnce = true;
				}
				// The interval timer restarts after every roll, whether or not rage started.
				RandomTimer = 0f;
			}
		}
		if (RageBool) {
			RageTimer += Time.deltaTime;
			// Animation speed grows linearly with rage time: 2.0 at 5.1 s and about 2.72 by the
			// 8.75 s cut-off.
			RageBGImage.GetComponent<Animator> ().speed = 1f + (RageTimer / 5.1f);
			if (RageTimer > 8.75f)
			{
				EndRage ();
				RageBool = false;
				RageTimer = 0f;
			}
		}
	}
}
