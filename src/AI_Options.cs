/*
 * Runs the options panel for quality, shadows, music and sound, each stored as an integer in
 * ObscuredPrefs and applied through a Calc method. Start fills stored zeros with the current
 * screen size and defaults of 1, then applies all four settings so the labels match the saved
 * state. Each button cycles a counter, saves it and reapplies the setting. OpenUI and CloseUI
 * pause and resume the game through Time.timeScale.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
using GoogleMobileAds.Api;

public class AI_Options : MonoBehaviour
{

	public GameObject UI_Border;
	public bool Playing_Bool;
	public Text QualityText;
	/// <summary>
	/// 1 is HIGH, 2 is MEDIUM and 3 is LOW.
	/// </summary>
	int QualityCounter;
	public GameObject AI_PlayerGO;
	public Text Music_Text;
	int MusicCounter;
	public GameObject Music_SceneGO;
	public Text Sound_Text;
	int SoundCounter;
	public GameObject Sound_SceneGO;
	public GameObject Mainlight;
	public GameObject NO_ShadowLight;
	public Text Shadow_Text;
	int ShadowCounter;
	public RoundTimer RoundTimer_S;

	void Start ()
	{
		// The first non-zero screen size is kept as the full-resolution baseline that every
		// quality level scales from, so repeated changes never compound.
		if (ObscuredPrefs.GetInt ("StartResultionX") == 0) {
			ObscuredPrefs.SetInt ("StartResultionX", Screen.width);
		}
		if (ObscuredPrefs.GetInt ("StartResultionY") == 0) {
			ObscuredPrefs.SetInt ("StartResultionY", Screen.height);
		}

		if (ObscuredPrefs.GetInt ("QualitySetting") == 0) {
			ObscuredPrefs.SetInt ("QualitySetting", 1);
		}

		QualityCounter = ObscuredPrefs.GetInt ("QualitySetting");


		CalcSettings (QualityCounter);

		if (ObscuredPrefs.GetInt ("ShadowSetting") == 0) {
			ObscuredPrefs.SetInt ("ShadowSetting", 1);
		}

		ShadowCounter = ObscuredPrefs.GetInt ("ShadowSetting");
		CalcShadows (ShadowCounter);

		// Music and sound need no default step, because 0 already means ON.
		CalcMusic (ObscuredPrefs.GetInt ("MusicSetting"));
		CalcSound (ObscuredPrefs.GetInt ("SoundSetting"));


	}

	private void CalcSettings (int QualitySettingInt)
	{
		// Any value outside 1 to 3 only prints a message and changes nothing.
		switch (QualitySettingInt) {

		case 3: 
			Low ();
			break;

		case 2:
			Medium ();
			break;

		case 1:
			HIGH ();

			break;

		default:
			//// Just to be safe 
			print ("Incorrect intelligence level.");

			break;
		}
	}

	public void SetQuality ()
	{
		// Cycles 1, 2, 3, then back to 1.
		QualityCounter += 1;
		if (QualityCounter > 3) {
			QualityCounter = 1;
		}
		CalcSettings (QualityCounter);
		ObscuredPrefs.SetInt ("QualitySetting", QualityCounter);
	}



	public void OpenUI ()
	{
		UI_Border.SetActive (true);
		Time.timeScale = 0;
		// Forces a garbage collection while the game is frozen.
		System.GC.Collect ();
	}

	public void CloseUI ()
	{
		Time.timeScale = 1;
		UI_Border.SetActive (false);
	}

	public void Low ()
	{
		QualityText.text = "LOW";
		// The resolution changes only when a Mainlight is assigned; the label updates either way.
		if (Mainlight) {
			// Halves the baseline, so 1920x1080 becomes 960x540.
			int ResoutionX = ObscuredPrefs.GetInt ("StartResultionX") / 2;
			int ResoutionY = ObscuredPrefs.GetInt ("StartResultionY") / 2;
			Screen.SetResolution (ResoutionX, ResoutionY, true);
		}
	}

	public void Medium ()
	{
		QualityText.text = "MEDIUM";
		if (Mainlight) {
			// Divides by 1.25 and truncates, so 1920x1080 becomes 1536x864.
			int ResoutionX = (int)(ObscuredPrefs.GetInt ("StartResultionX") / 1.25f);
			int ResoutionY = (int)(ObscuredPrefs.GetInt ("StartResultionY") / 1.25f);
			Screen.SetResolution (ResoutionX, ResoutionY, true);
		}
	}


	public void HIGH ()
	{
		QualityText.text = "HIGH";
		if (Mainlight) {
			int ResoutionX = ObscuredPrefs.GetInt ("StartResultionX");
			int ResoutionY = ObscuredPrefs.GetInt ("StartResultionY");
			Screen.SetResolution (ResoutionX, ResoutionY, true);
		}
	}

	public void MusicBtn ()
	{

		// Reads the stored value rather than the field, so it toggles from what is saved: 0
		// becomes 1 and 1 becomes 0.
		MusicCounter = ObscuredPrefs.GetInt ("MusicSetting");
		MusicCounter += 1;
		if (MusicCounter > 1) {
			MusicCounter = 0;
		}
		ObscuredPrefs.SetInt ("MusicSetting", MusicCounter);
		CalcMusic (MusicCounter);

	}

	public void CalcMusic (int SoundInt)
	{
		// Looked up by name on each call, so music spawned after Start is still found; if none
		// exists, only the label changes.
		Music_SceneGO = GameObject.Find ("LoopSound(Clone)");

		switch (SoundInt) {

		case 1: 
			if (Music_SceneGO) {
				Music_SceneGO.GetComponent<AudioSource> ().mute = true;
			} 
			Music_Text.text = "OFF";
			break;

		case 0:
			if (Music_SceneGO) {
				Music_SceneGO.GetComponent<AudioSource> ().mute = false;
			} 
			Music_Text.text = "ON";
			break;


		default:
			//// Just to be safe 
			print ("Incorrect intelligence level.");

			break;
		}
	}

	public void Sound_Btn ()
	{
		SoundCounter = ObscuredPrefs.GetInt ("SoundSetting");
		SoundCounter += 1;
		if (SoundCounter > 1) {
			SoundCounter = 0;
		}
		ObscuredPrefs.SetInt ("SoundSetting", SoundCounter);
		CalcSound (SoundCounter);

	}

	public void CalcSound (int SoundInt)
	{
		switch (SoundInt) {

		case 1: 
			// Sets the global listener volume, which silences every AudioSource, music included.
			AudioListener.volume = 0;
			Sound_Text.text = "OFF";
			break;

		case 0:
			AudioListener.volume = 1;
			Sound_Text.text = "ON";
			break;

		default:
			//// Just to be safe 
			print ("Incorrect intelligence level.");

			break;
		}
	}

	public void ShadowBtn ()
	{
		// Cycles between 1 and 2, starting from the value loaded in Start.
		ShadowCounter += 1;
		if (ShadowCounter > 2) {
			ShadowCounter = 1;
		}
		ObscuredPrefs.SetInt ("ShadowSetting", ShadowCounter);
		CalcShadows (ShadowCounter);
	}

	public void CalcShadows (int ShadowINT)
	{

		switch (ShadowINT) {

		// Value 2 swaps in the no-shadow light, so shadows are OFF; value 1 keeps the main light,
		// and its shadows, ON.
		case 2: 
			if (Mainlight) {
				Mainlight.SetActive (false);
				NO_ShadowLight.SetActive (true);
			} 
			Shadow_Text.text = "OFF";
			break;

		case 1:
			if (Mainlight) {
				Mainlight.SetActive (true);
				NO_ShadowLight.SetActive (false);
			}
			Shadow_Text.text = "ON";
			break;

		default:
			//// Just to be safe 
			print ("Incorrect intelligence level.");

			break;
		}
	}

	public void EndRound ()
	{
		RoundTimer_S.SpeedTime = 300f;
	}

}
