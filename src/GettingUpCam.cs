using UnityEngine;

/// <summary>
/// The camera of the knockdown count. HealthScript places it in front of the downed fighter and
/// turns it to him at once: true for player 1, false for player 2.
/// </summary>
public class GettingUpCam : MonoBehaviour {

	public GameObject Player1HeadGO;
	public GameObject Player2HeadGO;

	public void InstantRotation (bool Player1Bool) {
		if (Player1Bool) {
			transform.LookAt (Player1HeadGO.transform.position);
		} else {
			transform.LookAt (Player2HeadGO.transform.position);
		}
	}
}
