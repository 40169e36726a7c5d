/*
 * Forwards a training button press to the Abillity_Script method picked by the To_Add_Attribut
 * string.
 */
using UnityEngine;
using UnityEngine.UI;

public class Send_Training : MonoBehaviour {
	//Startobjects
	public Abillity_Script trainingScript;
	public string To_Add_Attribut;
	//Startobjects



	public void Add_training_P() {
		// Comparisons are case-sensitive, any other string does nothing, and "Defence" maps to the
		// Defense method.
		if (To_Add_Attribut == "Health") {
			trainingScript.ADD_Abillity_Points_Health ();
		}
		if (To_Add_Attribut == "Power") {
			trainingScript.ADD_Abillity_Points_Power ();
		}
		if (To_Add_Attribut == "Stamina") {
			trainingScript.ADD_Abillity_Points_Stamina ();
		}
		if (To_Add_Attribut == "Speed") {
			trainingScript.ADD_Abillity_Points_Speed ();
		}
		if (To_Add_Attribut == "Defence") {
			trainingScript.ADD_Abillity_Points_Defense ();
		}
	}
}
