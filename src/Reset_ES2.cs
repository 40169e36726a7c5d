/*
 * On start, deletes the ES2 default save folder and every ObscuredPrefs entry.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class Reset_ES2 : MonoBehaviour {

	public CreateNewPlayer Create_Script;
	void Start () {
		


		ES2.DeleteDefaultFolder ();
		ObscuredPrefs.DeleteAll ();
	}

}
