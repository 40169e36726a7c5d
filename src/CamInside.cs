/*
 * Trigger volume that sets the near clip plane of any camera tagged "Cam" to 0.01 on entry and to
 * 0.8 on exit.
 */
using UnityEngine;

public class CamInside : MonoBehaviour {

	void OnTriggerEnter(Collider other){
		if(other.transform.tag == "Cam"){
			other.GetComponent<Camera>().nearClipPlane = 0.01f;

		}
		
		
	}
	void OnTriggerExit(Collider other){
		
		
		if(other.transform.tag == "Cam"){
			other.GetComponent<Camera>().nearClipPlane = 0.8f;
			
		}
		
		
		
		
	}

}
