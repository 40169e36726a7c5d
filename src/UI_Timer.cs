/*
 * Holds a countdown number shown in this object's Text: Start and StartSeq set it to 5, and
 * UI_Training_Sequence decrements it.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_Timer : MonoBehaviour 
{
	public int Counter;
	// Use this for initialization
	void Start () 
	{
		GetComponent<Text> ().text = "5";
		Counter = 5;
	}

	public void StartSeq()
	{
		GetComponent<Text> ().text = "5";
		Counter = 5;
	}
}
