using UnityEngine;

/// <summary>
/// One hand or leg hitbox of a fighter, beside its trigger CapsuleCollider. InputScript's attack
/// event arms it with HitCheckBool; the first contact with the opponent then lands the hit once.
/// </summary>
public class HitScript : MonoBehaviour {

	public bool HitCheckBool;
	public InputScript MyInputScript;   //The fighter this hitbox belongs to//

	void Awake () {
		// Left empty in the prefab, the owner is the first InputScript up the bone hierarchy.
		for (Transform t = transform; MyInputScript == null && t != null; t = t.parent) {
			MyInputScript = t.GetComponent<InputScript> ();
		}
	}

	void OnTriggerEnter (Collider other) {
		if (HitCheckBool) {
			// Any collider of the opponent counts: its body capsule or a head/body collider on its bones.
			for (Transform t = other.transform; t != null; t = t.parent) {
				if (t.gameObject == MyInputScript.OtherPlayerAnimC.gameObject) {
					HitCheckBool = false;
					MyInputScript.HittedEnemyBool = true;
					MyInputScript.OtherPlayerAnimC.GetComponent<HealthScript> ().GetLife2 ();
					return;
				}
			}
		}
	}
}
