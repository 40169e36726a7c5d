using UnityEngine;
using System.Collections;

/// <summary>
/// Sits on each fighter. Turns the fighter to face the opponent every frame and keeps Distance to
/// the opponent up to date for the combat, movement and input scripts.
/// </summary>
public class LookAtScript : MonoBehaviour {

	public Animator MeshAnimator;   //The face Animator of the model, set by SpawnScript when the mesh has one//
	public float Distance;
	public bool FacingSmmoth = true;
	public float TimerFloat;
	public float TurnSpeed = 5f;

	Transform OtherPlayer;
	Vector3 LookPoint;

	void Awake () {
		OtherPlayer = GetComponent<InputScript> ().OtherPlayerAnimC.transform;
	}

	void Start () {
		InstantRotation ();
	}

	void Update () {
		Distance = Vector3.Distance (transform.position, OtherPlayer.position);
		TimerFloat += Time.deltaTime;

		// The events (takedown, clinch) snap both fighters with InstantRotation, clear FacingSmmoth
		// and zero TimerFloat, so the pose is held; after 2 seconds the smooth facing comes back.
		// CornerMiniGame sets TimerFloat to 2 on a rejected takedown to let it turn at once.
		if (!FacingSmmoth && TimerFloat >= 2f) {
			FacingSmmoth = true;
		}
		if (FacingSmmoth) {
			LookPoint = Vector3.Lerp (LookPoint, FlatTarget (), TurnSpeed * Time.deltaTime);
			transform.LookAt (LookPoint);
		}
	}

	/// <summary>
	/// The opponent's position at this fighter's height, so only the yaw changes.
	/// </summary>
	Vector3 FlatTarget () {
		return new Vector3 (OtherPlayer.position.x, transform.position.y, OtherPlayer.position.z);
	}

	public void InstantRotation () {
		LookPoint = FlatTarget ();
		transform.LookAt (LookPoint);
		Distance = Vector3.Distance (transform.position, OtherPlayer.position);
	}

	// Face expressions: the model's face Animator plays the state of that name.
	public void Z_Pain () {
		if (MeshAnimator) {
			MeshAnimator.Play ("Z_Pain");
		}
	}

	public void Z_Angry () {
		if (MeshAnimator) {
			MeshAnimator.Play ("Z_Angry");
		}
	}
}
