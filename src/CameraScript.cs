/*
 * Drives the fight camera around two fighters. Each frame it places the camera at the fighters'
 * midpoint plus a direction times a clamped distance plus a height offset, smooths the move with
 * SmoothDamp and looks at the midpoint. A knockdown instead frames the winner's head, and a rotate
 * mode rolls the view. The public functions set the angle, distance, height and ground-jitter
 * values that Update reads. CamPOS follows the same target with its own smoothing state.
 */
using UnityEngine;

public class CameraScript : MonoBehaviour {

	public GameObject Player1;
	public GameObject Player2;
	
	public Vector3 Offset;
	public float distance;
	public float CameraAngle;

	Vector3 velocity = Vector3.zero;

	public bool FirstPerson;
	
	public GameObject HeadPlayer1;
	public GameObject HeadPlayer2;

	public Light SunLight;
	public Light CamLight;
	
	public GameObject CamPOS;
	
	public Vector3 AdjustOffset;
	
	public bool Player1WinsBool;
	public bool KnockDownBool;
	
	public float SpeedOfCam;
	public Vector3 OffsetPlayer;


	float shaketimer;
	
	public bool Player1Bool;
	
	Vector3 dirHead;
	Vector3 SavePos;

	Vector3 MiddlePoint;
	bool SetDistanceOnce;

	public bool BlockedViewBool;
	GameObject BlockingGO;
	RaycastHit hit;
	bool hitBool;


	public bool GroundBool;
	public bool Player1TopBool;

	Vector3 velocity2 = Vector3.zero;
	
	
	public bool MiddelPointsOnce;
	public bool RotateCamBool;
	Vector3 dir1;
	
	bool doItOnce;
	
	
	public bool CamRotatePlayer1;
	public bool CamRotatePlayer2;


	// Ground Function Vars stored from Adjusting Old Cam Pos
	public float DistanceCamMid;
	public Vector3 Ground_Offset;
	public float ReduceY;
	public float GroundAngle;

	float StartDistanceCamMid;
	Vector3 StartGround__Offset;
	float StartGroundAngle;

	float GroundTimerF;


	public GameObject GroundCamPos;
	public GameObject GroundCamPos_Cam_POS_Player_ON_Bottom;
	

	public GameObject ArmBarPos;
	public GameObject ArmBarPos_Cam_POS_Player_ON_Bottom;

	public bool Armbar_Cam_Bool;

	public bool Guitine_Cam_Bool;
	public GameObject Guitine_Cam_POS;
	public GameObject Guitine_Cam_POS_Player_ON_Bottom;

	public bool Knee_Bar_Cam_Bool;
	public GameObject Knee_Bar_Cam_POS;
	public GameObject Knee_Bar_Cam_POS_Player_ON_Bottom;

	Vector3 RandomOffset;
	Vector3 OldCamLookAt;

	public bool AdjustCamBool;
	float CamAdjustingF;

	public Animator CamShakeAnimator;

	Vector3 NewCamLookPos;
	Vector3 TestCamC;

	public bool Inside;


	void Awake()
	{
		// The initial direction runs from Player2 to Player1 and is then turned by -CameraAngle
		// about the vertical axis.
		dir1 = Player1.transform.position - Player2.transform.position;
		
		distance = Vector3.Distance(Player1.transform.position,Player2.transform.position);


		distance = distance * 1f;

	
		// Keeps the camera from sitting too close when the fighters start near each other.
		if (distance < 2.0344005f) {

			distance = 2.0344005f;

		}



		dir1 = Quaternion.Euler(0, -CameraAngle, 0) * dir1;
		
		MiddlePoint = Vector3.Lerp(Player1.transform.position, Player2.transform.position, 0.5f);
		
		// A smooth time of 0 places the camera at the target immediately.
		transform.position = Vector3.SmoothDamp(transform.position,MiddlePoint + dir1.normalized * distance + Offset, ref velocity, 0);


		// Baselines for RandomCamMovementGround, so each jitter is taken from these values rather
		// than adding to the previous jitter.
		StartDistanceCamMid = DistanceCamMid;
		StartGround__Offset = Ground_Offset;
		StartGroundAngle = GroundAngle;


	}

	public void CameraAngleFunc (float anglevalue) {
	
		// For example, 0.5 gives 90 degrees. Update applies the angle as a -CameraAngle yaw on the
		// camera direction.
		CameraAngle = anglevalue*180;
	
		Debug.Log(anglevalue);
	}


	public void CameraDistance (float anglevalue) {
		// For example, 0.5 gives 2.7. Outside the knockdown and rotate modes, Update recomputes
		// distance from the fighters every frame, so this value only holds while KnockDownBool or
		// RotateCamBool is set.
		distance = 1.7f;

		distance = distance + (anglevalue*2);
		
		Debug.Log(anglevalue);
	}
	
	
	/// <summary>
	/// Height is 5 × heightValue with a floor of 1.25, so 0.1 gives 1.25 and 0.5 gives 2.5. Outside
	/// a knockdown, Update replaces Offset with AdjustOffset every frame.
	/// </summary>
	public void CameraHeightFunc (float heightValue) {
	
		Offset = new Vector3(0,0,0);
		Offset = Offset + new Vector3(0,5*heightValue,0);


		if (Offset.y < 1.25f) {
		
			Offset = new Vector3(0,1.25f,0);
		}

		Debug.Log(heightValue);
	}

	public void RandomCamMovementGround () {

		// Random.Range on ints excludes the upper bound, so each roll is in -300..299 and becomes
		// -0.3..0.299 after dividing by 1000. The Z roll goes into the y component and the Y roll
		// into z.
		int X = Random.Range(-300,300);
		int Y = Random.Range(-300,300);
		int Z = Random.Range(-300,300);

		RandomOffset = new Vector3(X/1000f,Z/1000f,Y/1000f);

		Ground_Offset = StartGround__Offset + RandomOffset; // Offset Height and Sides

		int InOut = Random.Range(-300,300);

		DistanceCamMid = StartDistanceCamMid + InOut/1000f;    // Distance

		int ZAngle = Random.Range(-300,300);

		// Dividing by 20 gives an angle shift between -15 and 14.95 degrees.
		GroundAngle = StartGroundAngle + ZAngle/20f;


	}

	public void AddExtraMovment () {



	}

	public void GroundTONormal_Cam () {

		// Starts a 1.5-second phase in Update that uses a different look point and faster
		// smoothing.
		CamAdjustingF = 0;

		AdjustCamBool = true;

	}

	public void StartSingleShake () {

		CamShakeAnimator.SetTrigger("CamShake");
	}

	// Update is called once per frame
	void Update () {
	
		// MiddlePoint and dir1 are not recomputed in this branch, so the knockdown keeps the last
		// framing.
		if (KnockDownBool) {

			// Looks at the winner's head: Player2's unless Player1WinsBool is set.
			if (Player1WinsBool == false) {
				transform.LookAt(HeadPlayer2.transform.position);
			} else {
			
				transform.LookAt (HeadPlayer1.transform.position);
			}

			transform.position = Vector3.SmoothDamp (transform.position, MiddlePoint + dir1.normalized * distance + Offset, ref velocity, 0.45f);

		} else {

			Offset = AdjustOffset;




				if (RotateCamBool == true) {

				
					if (doItOnce == false) {
						doItOnce = true;
					
					}
				
					// Damps the Euler angles toward 180 degrees more roll. The target moves with
					// the camera every frame, so the roll continues for as long as the mode is on.
					transform.eulerAngles = Vector3.SmoothDamp (transform.eulerAngles,  transform.eulerAngles + new Vector3 (0, 0, -180), ref velocity, 5);


			} else {

				MiddlePoint = Vector3.Lerp (Player1.transform.position, Player2.transform.position, 0.5f);
			
		
			
				distance = Vector3.Distance (Player1.transform.position, Player2.transform.position);

				// The base direction is behind Player1, not the line between the fighters that
				// Awake uses.
				dir1 = Player1.transform.forward * -1;


				// Distance is clamped to 1.650344..4, so fighters 6 units apart still get a camera
				// 4 units out.
				if (distance < 1.650344f) {
				
					distance = 1.650344f;
				
				} 

				if (distance > 4) {
				
					distance = 4;
				
				} 

				if(GroundBool == false){

					// Off the ground, the Player1 rotation flag selects a fixed -110 degree yaw
					// whatever Player2's flag is; otherwise CameraAngle applies. On the ground,
					// dir1 stays unrotated.
					if(CamRotatePlayer1 == false &&	CamRotatePlayer2 == false){

						dir1 = Quaternion.Euler (0, -CameraAngle, 0) * dir1;
					}else {
					
						if(	CamRotatePlayer2 == true && CamRotatePlayer1 == false){

							dir1 = Quaternion.Euler (0, -CameraAngle, 0) * dir1;


						} 
						if(	CamRotatePlayer1 == true && CamRotatePlayer2 ==false){

							dir1 = Quaternion.Euler (0, -110, 0) * dir1;
						} 

						if ( CamRotatePlayer1 == true && CamRotatePlayer2 == true){

							dir1 = Quaternion.Euler (0, -110, 0) * dir1;


						}
					}
				}


				Inside = true;
				// The camera counts as inside only within ±4.151 on both x and z. Outside that
				// area, a fixed 2.05 height is used.
				if(transform.position.x < -4.151f) {
				
					Inside = false;
				}
				
				if(transform.position.x > 4.151f) {
				
					Inside = false;
				}
				
				if(transform.position.z < -4.151f) {
				
					Inside = false;
				}
				
				if(transform.position.z > 4.151f) {
				
					Inside = false;
				}

				if(Inside == true){
				
					Offset = AdjustOffset;

				}else {
				
					Offset = new Vector3(0,2.05f,0);
				
				}

				if(AdjustCamBool == false){

					if(Inside == true){

						transform.LookAt (MiddlePoint + new Vector3(0,Offset.y,0));
							transform.position = Vector3.SmoothDamp (transform.position, MiddlePoint + dir1.normalized * distance + Offset, ref velocity, 0.45f);

					}else{

						// Outside the area, the look point drops to Offset.y/1.35, about 1.52 for
						// the fixed 2.05 height.
						transform.LookAt (MiddlePoint + new Vector3(0,Offset.y/1.35f,0));
						transform.position = Vector3.SmoothDamp (transform.position, MiddlePoint + dir1.normalized * distance + Offset, ref velocity, 0.45f);
					}

				}

				// While adjusting, the look point is Offset.y/1.15 and the smooth time is 0.3
				// seconds. The flag clears once more than 1.5 seconds of frame time have
				// accumulated.
				if(AdjustCamBool == true){
				
					transform.LookAt (MiddlePoint + new Vector3(0,Offset.y/1.15f,0));
					transform.position = Vector3.SmoothDamp (transform.position, MiddlePoint + dir1.normalized * distance + Offset, ref velocity, 0.3f);

					CamAdjustingF = CamAdjustingF + Time.deltaTime;


					if(CamAdjustingF > 1.5f){
					
						AdjustCamBool = false;
						CamAdjustingF = 0;

					}

				}

				// Restored so that CamPOS follows the AdjustOffset target even when the camera
				// used the outside height.
				Offset = AdjustOffset;

				// CamPOS uses velocity2, so its smoothing state stays separate from the camera's.
				CamPOS.transform.position = Vector3.SmoothDamp (CamPOS.transform.position, MiddlePoint + dir1.normalized * distance + Offset, ref velocity2, 0.3f);


		}
	}



}

}
