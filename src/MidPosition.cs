using UnityEngine;

/// <summary>
/// Sits on its own object at the middle of the ring. PlayersInTheRing counts the fighters standing
/// inside the ring; the ground and clinch moves need both inside.
/// </summary>
public class MidPosition : MonoBehaviour {

	public GameObject Player1;
	public GameObject Player2;
	public float RingRadius = 3.5f;
	public int PlayersInTheRing;

	// StartScript switches this object off and on every second to rebuild the count, so it is
	// counted again at once when enabled, and every frame from the fighters' positions.
	void OnEnable () {
		CountPlayers ();
	}

	void Update () {
		CountPlayers ();
	}

	void CountPlayers () {
		PlayersInTheRing = 0;
		if (InsideRing (Player1)) {
			PlayersInTheRing++;
		}
		if (InsideRing (Player2)) {
			PlayersInTheRing++;
		}
	}

	bool InsideRing (GameObject PlayerGO) {
		Vector3 PlayerPos = new Vector3 (PlayerGO.transform.position.x, transform.position.y, PlayerGO.transform.position.z);
		return Vector3.Distance (PlayerPos, transform.position) < RingRadius;
	}
}
