/*
 * Each frame turns the camera toward Player1Head when Player1WinsBool is set, and otherwise toward
 * Player2Head, shifted by OffsetPlayer. With ReplayCamBool it also glides forward through
 * SmoothDamp, using SpeedOfCam as the smoothing time.
 */
using UnityEngine;

public class ReplayCams : MonoBehaviour {

	
	public GameObject Player1; 	
	public GameObject Player2;
	
	public Vector3 Offset;
	
	public float distance;
	public float SpeedOfCam;
	public bool Player1WinsBool;
	
	public float Angle;
	private Vector3 dir1;
	
	public GameObject Player1Head;
	public GameObject Player2Head;

	public GameObject EndPos;

	public bool ReplayCamBool;

	public Vector3 OffsetPlayer;

	private Vector3 velocity = Vector3.zero;
	
	void Awake ()
	{
		transform.LookAt(Player2Head.transform.position + OffsetPlayer);
	}
	
	// Update is called once per frame
	void Update () {

		
		if (!Player1WinsBool) {

			transform.LookAt(Player2Head.transform.position + OffsetPlayer);

			
		} 
		else{
			
			transform.LookAt(Player1Head.transform.position + OffsetPlayer);
			
			
		}


		if (ReplayCamBool) {
			// The target is one unit ahead along the forward just set by LookAt, so the camera
			// keeps drifting toward the head it faces.
			transform.position = Vector3.SmoothDamp (transform.position, transform.transform.position + transform.transform.forward, ref velocity, SpeedOfCam); 
		}

	}


}
