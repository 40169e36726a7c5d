using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// On the win board. After a decision WinningByPoints hands over both totals; the board then shows
/// the score line with them. After a KO, TKO or submission the score line stays hidden.
/// </summary>
public class WinBoard : MonoBehaviour {

	public int Player1_WinningByPoints;
	public int Player2_WinningByPoints;
	public bool WinningByPointsBool;

	public GameObject PointsBorderGO;
	public Text Player1PointsText;
	public Text Player2PointsText;

	void Update () {
		PointsBorderGO.SetActive (WinningByPointsBool);
		if (WinningByPointsBool) {
			Player1PointsText.text = Player1_WinningByPoints.ToString ();
			Player2PointsText.text = Player2_WinningByPoints.ToString ();
		}
	}
}
