/*
 * Exposes a player object, a string and an initially empty list of strings as inspector fields.
 */
using System.Collections.Generic;
using UnityEngine;


public class Save_Fighter : MonoBehaviour {

	public GameObject Player1_Test_GO;
	public string Test;
	public List<string> All_Your_Fighters_ON_Start = new List<string> ();




	// Use this for initialization
	void Start () {
		
	}
	void Check_Type_And_Load() {

	}
}
