/*
 * Runs a stat-training session. StartTraining spends one ticket stored in ObscuredPrefs, rolls
 * five random gains, sets every step counter to 5 and starts the UI_Training_Sequence animations.
 * Each finished animation loop calls a Calc method here, and when the power counter runs out
 * End_Of_Training shows the rolled values and the Collect and Watch buttons. EndTraining clears
 * the display and starts AddPoints, which feeds the gains to Abillity_Script in timed steps.
 * RepeatTraining reruns the session without reading or spending a ticket, and with smaller rolls.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UIAnimationForUnity.Sequencer;
using CodeStage.AntiCheat.ObscuredTypes;

public class TrainingPoints : MonoBehaviour 
{
	public GameObject Training_Border_GO;
	public GameObject GlobalTraining_Tickets_GO;
	public GameObject[] ALL_Seq;
	public Text TrainingInProgress_Text;
	public GameObject CollectButtonGO;
	public GameObject Watch_Btn;
	public GameObject[] Sequences;
	public Text PowerText;
	public Text HealthText;
	public Text StaminaText;
	public Text SpeedText;
	public Text DefenceText;
	public float PowerFloat;
	public float HealthFloat;
	public float StaminaFloat;
	public float SpeedFloat;
	public float DefenceFloat;
	private int StepCounterPower;
	private int StepCounterHealth;
	private int StepCounterStamina;
	private int StepCounterSpeed;
	private int StepCounterDefence;
	public GameObject EndSeqOfTrainingGO;
	public AudioClip Collect_Sound;
	public AudioClip AddPointsSound;
	public GameObject EndSoundOfTrainingGO;
	public GameObject AdMAnagerGO;
	public GameObject No_Tickets;

	void Start()
	{
		StartCoroutine (ProgressText ());
	}

	/// <summary>
	/// Restarts itself every 1.8 s, cycling zero to three dots for as long as the object stays
	/// active.
	/// </summary>
	IEnumerator ProgressText () 
	{
		TrainingInProgress_Text.text = "Training in Progress";
		yield return new WaitForSeconds (0.45f);
		TrainingInProgress_Text.text = "Training in Progress.";
		yield return new WaitForSeconds (0.45f);
		TrainingInProgress_Text.text = "Training in Progress..";
		yield return new WaitForSeconds (0.45f);
		TrainingInProgress_Text.text = "Training in Progress...";
		yield return new WaitForSeconds (0.45f);
		StartCoroutine (ProgressText ());
	}

	public void CalcPower()
	{
		// Only the power counter ends the session. A looping sequence makes five calls, taking the
		// counter from 5 to 0 on the fifth. The other counters only count down.
		StepCounterPower--;
		if (StepCounterPower <= 0) 
		{
			StartCoroutine (End_Of_Training ());
		}
	}

	public void CalcHealth()
	{
		StepCounterHealth--;
	}

	public void ClacStamina()
	{
		StepCounterStamina--;
	}

	public void ClacSpeed()
	{
		StepCounterSpeed--;
	}

	public void CalcDefence()
	{
		StepCounterDefence--;
	}

	IEnumerator End_Of_Training()
	{
		yield return new WaitForSeconds (0.15f);
		for(int i = 0; i < ALL_Seq.Length; i++)
		{
			ALL_Seq [i].SetActive (false);
		}
		// The shown value is gain × 5 + 1.25, rounded to a whole number. A gain of 0.8 gives 5.25
		// and shows "5"; a gain of 0 shows "1"; the largest StartTraining roll, about 1.117, shows
		// "7".
		PowerText.text = ((PowerFloat * 5) + 1.25f).ToString("0");
		StaminaText.text = ((StaminaFloat * 5) + 1.25f).ToString("0");
		HealthText.text = ((HealthFloat * 5) + 1.25f).ToString("0");
		SpeedText.text = ((SpeedFloat * 5) + 1.25f).ToString("0");
		DefenceText.text = ((DefenceFloat * 5) + 1.25f).ToString("0");
		EndSoundOfTrainingGO.GetComponent<PlaySingleAudio> ().SucessSound ();
		TrainingInProgress_Text.gameObject.SetActive (false);
		CollectButtonGO.SetActive (true);
		Watch_Btn.SetActive (true);
	}

	public void EndTraining()
	{
		// SoundFile must be assigned before SucessSound for this clip to be the one played.
		GetComponent<PlaySingleAudio> ().SoundFile = Collect_Sound;
		GetComponent<PlaySingleAudio> ().SucessSound ();
		Training_Border_GO.SetActive (false);
		PowerText.text = string.Empty;
		StaminaText.text = string.Empty;
		HealthText.text = string.Empty;
		SpeedText.text = string.Empty;
		DefenceText.text = string.Empty;
		EndSeqOfTrainingGO.GetComponent<UI_Sequence>().BlizzardFunc();
		StartCoroutine (AddPoints ());
	}

	IEnumerator AddPoints()
	{
		yield return new WaitForSeconds (0.5f);
		GetComponent<PlaySingleAudio> ().SoundFile = AddPointsSound;
		GetComponent<PlaySingleAudio> ().SucessSound ();
		// After 0.5 s, each stat receives gain + 1, then the plain gain three times, then gain +
		// 0.25, with 0.35 s between steps. The last value passed is gain + 0.25.
		GetComponent<Abillity_Script>().Recalc_Power(PowerFloat + 1);
		GetComponent<Abillity_Script>().Recalc_Stamina(StaminaFloat + 1);
		GetComponent<Abillity_Script>().Recalc_Speed(SpeedFloat + 1f);
		GetComponent<Abillity_Script>().Recalc_Health(HealthFloat + 1f);
		GetComponent<Abillity_Script>().Recalc_Defence(DefenceFloat + 1f);
		yield return new WaitForSeconds (0.35f);
		GetComponent<Abillity_Script>().Recalc_Power(PowerFloat);
		GetComponent<Abillity_Script>().Recalc_Stamina(StaminaFloat);
		GetComponent<Abillity_Script>().Recalc_Speed(SpeedFloat);
		GetComponent<Abillity_Script>().Recalc_Health(HealthFloat);
		GetComponent<Abillity_Script>().Recalc_Defence(DefenceFloat);
		yield return new WaitForSeconds (0.35f);
		GetComponent<Abillity_Script>().Recalc_Power(PowerFloat);
		GetComponent<Abillity_Script>().Recalc_Stamina(StaminaFloat);
		GetComponent<Abillity_Script>().Recalc_Speed(SpeedFloat);
		GetComponent<Abillity_Script>().Recalc_Health(HealthFloat);
		GetComponent<Abillity_Script>().Recalc_Defence(DefenceFloat);
		yield return new WaitForSeconds (0.35f);
		GetComponent<Abillity_Script>().Recalc_Power(PowerFloat);
		GetComponent<Abillity_Script>().Recalc_Stamina(StaminaFloat);
		GetComponent<Abillity_Script>().Recalc_Speed(SpeedFloat);
		GetComponent<Abillity_Script>().Recalc_Health(HealthFloat);
		GetComponent<Abillity_Script>().Recalc_Defence(DefenceFloat);
		yield return new WaitForSeconds (0.35f);
		GetComponent<Abillity_Script>().Recalc_Power(PowerFloat + 0.25f);
		GetComponent<Abillity_Script>().Recalc_Stamina(StaminaFloat + 0.25f);
		GetComponent<Abillity_Script>().Recalc_Speed(SpeedFloat + 0.25f);
		GetComponent<Abillity_Script>().Recalc_Health(HealthFloat + 0.25f);
		GetComponent<Abillity_Script>().Recalc_Defence(DefenceFloat + 0.25f);
	}

	public void RedoTraining()
	{
	}

	public void StartTraining()
	{
		// The ticket count is read, checked, decremented and written back under the same key.
		// After that the global ticket display is refreshed with CalcTrainingTickets(0).
		int AnzahlTrainingTickets = ObscuredPrefs.GetInt ("TrainingTickets");
		if (AnzahlTrainingTickets > 0) 
		{
			Training_Border_GO.SetActive (true);
			TrainingInProgress_Text.gameObject.SetActive (true);
			// Every countdown object is activated first, then each label is reset to 5 through
			// UI_Timer.StartSeq.
			for (int i = 0; i < ALL_Seq.Length; i++) 
			{
				ALL_Seq [i].SetActive (true);
			}
			for (int i = 0; i < ALL_Seq.Length; i++) 
			{
				ALL_Seq [i].GetComponent<UI_Timer> ().StartSeq ();
			}


			CollectButtonGO.SetActive (false);
			Watch_Btn.SetActive (false);
			AnzahlTrainingTickets -= 1;
			ObscuredPrefs.SetInt ("TrainingTickets", AnzahlTrainingTickets);
			GlobalTraining_Tickets_GO.GetComponent<GlobalTrainingTickets> ().CalcTrainingTickets (0);

			// Range(int, int) excludes the maximum, so the roll is 0 to 419, and dividing by 375
			// gives 0 to about 1.117.
			PowerFloat = UnityEngine.Random.Range(0, 420) / 375f;
			HealthFloat = UnityEngine.Random.Range(0, 420) / 375f;
			StaminaFloat = UnityEngine.Random.Range(0, 420) / 375f;
			SpeedFloat = UnityEngine.Random.Range(0, 420) / 375f;
			DefenceFloat = UnityEngine.Random.Range(0, 420) / 375f;

			// Five steps match the five loops each UI_Training_Sequence runs before it stops.
			StepCounterPower = 5;
			StepCounterHealth = 5;
			StepCounterDefence = 5;
			StepCounterSpeed = 5;
			StepCounterStamina = 5;

			for (int i = 0; i < Sequences.Length; i++) 
			{
				Sequences [i].SetActive (true);
				Sequences [i].GetComponent<UI_Training_Sequence> ().BlizzardFunc ();
			}
		}
		else 
		{
			// With no tickets, only the No_Tickets object is shown and the training state is left
			// unchanged.
			No_Tickets.SetActive (true);
		}
	}

	public void RepeatTraining()
	{
		PowerText.text = string.Empty;
		HealthText.text = string.Empty;
		DefenceText.text = string.Empty;
		SpeedText.text = string.Empty;
		StaminaText.text = string.Empty;

		for (int i = 0; i < ALL_Seq.Length; i++) 
		{
			ALL_Seq [i].SetActive (true);
			ALL_Seq [i].GetComponent<UI_Timer> ().StartSeq ();
		}
		TrainingInProgress_Text.gameObject.SetActive (true);
		CollectButtonGO.SetActive (false);
		Watch_Btn.SetActive (false);
		GlobalTraining_Tickets_GO.GetComponent<GlobalTrainingTickets> ().CalcTrainingTickets (0);

		// Dividing by 500 limits repeat rolls to 0 to 0.838.
		PowerFloat = UnityEngine.Random.Range(0, 420) / 500f;
		HealthFloat = UnityEngine.Random.Range(0, 420) / 500f;
		StaminaFloat = UnityEngine.Random.Range(0, 420) / 500f;
		SpeedFloat = UnityEngine.Random.Range(0, 420) / 500f;
		DefenceFloat = UnityEngine.Random.Range(0, 420) / 500f;

		StepCounterPower = 5;
		StepCounterHealth = 5;
		StepCounterDefence = 5;
		StepCounterSpeed = 5;
		StepCounterStamina = 5;

		Training_Border_GO.SetActive (true);
		for (int i = 0; i < Sequences.Length; i++) 
		{
			Sequences [i].SetActive (true);
			Sequences [i].GetComponent<UI_Training_Sequence> ().BlizzardFunc ();
		}
	}
}
