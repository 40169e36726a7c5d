/*
 * Drives a Scrollbar carousel of event entries. It fills the fee, price and ability labels and
 * spaces one position per entry evenly from 0 to 1. Each frame it enlarges, through the Animator's
 * BigBool, the entry whose position lies near the scrollbar value. Touch phases toggle
 * DraggingBool, which decides whether the value is eased onto that entry. The saved
 * MultiplayerEvent index picks the starting entry, and TEST_LoadLevelIfClicked uses the entry kept
 * in oldInt to save event data and load a scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class ScrollScript : MonoBehaviour {

	//Startobjects
	public GameObject BtnClickGo;
	public bool ButtonClickedBool;
	//Startobjects

	public List<int> Gold_Prices_Int = new List<int>();
	public List<int> EntyFee_Int = new List<int>();
	public List<int> Abillity_Int = new List<int>();

	public List<Text> EntyFee = new List<Text>();
	public List<Text> GoldPrice = new List<Text>();
	public List<Text> AbillityPoints = new List<Text>();

	//Variables:
	public float StepLength;
	public List<GameObject> ScrollrectObjects = new List<GameObject>();
	public List<float> ALL_Pos = new List<float>();
	public bool DraggingBool;

	private float lastvalue;
	private float currentvalue;
	private float StartCurrentValue;

	private int Samecounter;

	public float dif;
	public float smalestDif;

	private float TimerF;

	private Vector2 EndVector2;
	private Vector2 StartVector2;
	public float finalF;
	private float minDistanceX;
	public int oldInt;
	private float speedF = 1.0f;


	public GameObject GlobalGoldScript;
	public GameObject BeepSoundGO;

	void Awake (){

		// Each label list is read in step with its int list, so each int list needs at least as
		// many entries as its Text list.
		for (int i = 0; i < GoldPrice.Count; i++) {
			GoldPrice[i].text = Gold_Prices_Int[i].ToString();
		}

		for (int i = 0; i < EntyFee.Count; i++) {
			EntyFee[i].text = EntyFee_Int[i].ToString();
		}

		for (int i = 0; i < AbillityPoints.Count; i++) {
			AbillityPoints[i].text = Abillity_Int[i].ToString();
		}

		minDistanceX = Screen.height / 25.0f;


			
		// Example: five objects give StepLength 0.25 and ALL_Pos 0, 0.25, 0.5, 0.75, 1, covering
		// the Scrollbar's 0 to 1 range.
		StepLength = 1.0f / (ScrollrectObjects.Count-1);
		for (int i = 0; i < ScrollrectObjects.Count; i++) {
			ALL_Pos.Add(StepLength*i);
		}

		// The saved MultiplayerEvent value is used directly as an index, so it must lie within
		// ScrollrectObjects.
		GetComponent<Scrollbar>().value = ALL_Pos[ObscuredPrefs.GetInt("MultiplayerEvent")];
		ScrollrectObjects[ObscuredPrefs.GetInt("MultiplayerEvent")].GetComponent<Animator>().SetBool("BigBool", true);

		DraggingBool = true;
		StartCoroutine(DelayShowBig());

	}



	//Do once when clicked
	public void ShowAgain(){
		for (int i = 0; i < ScrollrectObjects.Count; i++) {
			ScrollrectObjects[i].GetComponent<Animator>().SetBool("BigBool", false);
		}
		GetComponent<Scrollbar>().value = ALL_Pos[ObscuredPrefs.GetInt("MultiplayerEvent")];
		ScrollrectObjects[ObscuredPrefs.GetInt("MultiplayerEvent")].GetComponent<Animator>().SetBool("BigBool", true);

		DraggingBool = true;
		StartCoroutine(DelayShowBig());

	}



	/// <summary>
	/// Reapplies the saved position and highlight half a second later, after Update has run its
	/// band checks on the frames in between.
	/// </summary>
	private IEnumerator DelayShowBig() {
		yield return new WaitForSeconds(0.5f);
		GetComponent<Scrollbar>().value = ALL_Pos[ObscuredPrefs.GetInt("MultiplayerEvent")];
		ScrollrectObjects[ObscuredPrefs.GetInt("MultiplayerEvent")].GetComponent<Animator>().SetBool("BigBool", true);
	}


	/// <summary>
	/// currentvalue changes only here; Update copies it into StartCurrentValue when a touch begins.
	/// </summary>
	public void GetCurrentScrollPos() {
		currentvalue = GetComponent<Scrollbar>().value;
	}
	public void LoadLevelIfClicked(){
	}
	public void TEST_LoadLevelIfClicked(){


	// Acts only while the entry in oldInt is enlarged, then compares stored Gold with that entry's
	// fee.
	if (ScrollrectObjects [oldInt].GetComponent<Animator> ().GetBool ("BigBool") == true) {
		if (ObscuredPrefs.GetInt ("Gold") >= EntyFee_Int [oldInt]) {
			/* PURCHASE DONE */

		BtnClickGo.GetComponent<PlaySingleAudio>().SucessSound();
			ObscuredPrefs.SetInt ("MultiplayerEvent", oldInt);

			int Difficulty = ObscuredPrefs.GetInt ("MultiplayerEvent_diffuculty");

			// The chosen index is added to the running total, e.g. a stored 3 with oldInt 2
			// becomes 5.
			Difficulty += oldInt;

			ObscuredPrefs.SetInt ("MultiplayerEvent_diffuculty", Difficulty);

			int EventsStarted = ObscuredPrefs.GetInt ("MultiplayerEvent_Started");
			EventsStarted += 1;
			ObscuredPrefs.SetInt ("MultiplayerEvent_Started", EventsStarted);

			GlobalGoldScript.GetComponent<GlobalGoldScript> ().CalcGold (0);

			ObscuredPrefs.SetInt ("Send_Multiplayer", 1);
			GetComponent<LoadLevel>().LoadLevelFunc("EmptyScene");
		} else {
			// Too little gold plays the beep object's sound instead, and nothing is saved.
			BeepSoundGO.GetComponent<PlaySingleAudio>().SucessSound();
		}
	}





	}

	// Update is called once per frame
	void Update () {
		for (int i = 0; i < Input.touchCount; ++i) {
			if (Input.GetTouch(i).phase == TouchPhase.Began) {
				// Get the position when you initially press on the screen
				DraggingBool = false;
				StartCurrentValue = currentvalue;
			}
			if (Input.GetTouch(i).phase == TouchPhase.Moved) {
				// Any movement restarts the 0.75 second wait before snapping.
				TimerF = 0;
				// Get the press position
				DraggingBool = true;
			}

			if (Input.GetTouch(i).phase == TouchPhase.Ended) {
				// release touch


				if (EndVector2.x < 0) {
					EndVector2 = new Vector2(EndVector2.x * -1, EndVector2.y);
				}

				DraggingBool = false;
				float DragDistance = StartCurrentValue - currentvalue;
				if (DragDistance < 0) {
					DragDistance *= -1;
				}


			}
		}//END MOBILE


		// Entries within 0.07142855 of the value are enlarged and the rest shrunk. If several
		// qualify the last wins, and if none do Samecounter keeps its old index. Example: value
		// 0.3 with 0.25 spacing picks index 1.
		if (!DraggingBool) {
			TimerF += Time.deltaTime;
			dif = 0;
			for (int i = 0; i < ScrollrectObjects.Count; i++) {
				dif = ALL_Pos [i] - GetComponent<Scrollbar> ().value;
				if (dif > -0.07142855f && dif < 0.07142855f) {
					smalestDif = dif;
					Samecounter = i;

					if (oldInt != Samecounter) {
						ScrollrectObjects [i].GetComponent<Animator> ().SetBool ("BigBool", true);
						oldInt = Samecounter;
					}
				} else {
					ScrollrectObjects [i].GetComponent<Animator> ().SetBool ("BigBool", false);
				}

			}

			// After 0.75 seconds idle the value eases toward the chosen entry, and speedF carries
			// SmoothDamp's velocity between frames.
			if (TimerF > 0.75f) {
				GetComponent<Scrollbar> ().value = Mathf.SmoothDamp(GetComponent<Scrollbar> ().value, ALL_Pos [Samecounter],ref speedF, 0.75f);
			}

		}else{
			// While dragging, the same band check runs without snapping, and TimerF stays at zero.
			for (int i = 0; i < ScrollrectObjects.Count; i++) {
				dif = ALL_Pos [i] - GetComponent<Scrollbar> ().value;
				if (dif > -0.07142855f && dif < 0.07142855f) {
					smalestDif = dif;
					Samecounter = i;

					if (oldInt != Samecounter) {
						ScrollrectObjects [i].GetComponent<Animator> ().SetBool ("BigBool", true);
						oldInt = Samecounter;
					}
				} else {
					ScrollrectObjects [i].GetComponent<Animator> ().SetBool ("BigBool", false);
				}
			}
			TimerF = 0;
		}
	}
}
