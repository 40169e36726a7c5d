/*
 * Every two seconds sets the Animator's IdleInt to a random 0–4 when LookAtScript's Distance
 * exceeds 2, otherwise 0, then restarts its own coroutine.
 */
using UnityEngine;
using System.Collections;

public class Idle_Generator : MonoBehaviour {
	void Start () {
		StartCoroutine (IdleGenerator());
	}
	IEnumerator IdleGenerator () {
		yield return new WaitForSeconds (2);
		if(GetComponent<LookAtScript>().Distance > 2){
			float IdleFloat = Random.Range(0,5000);
			IdleFloat /= 1000;
			GetComponent<Animator>().SetInteger ("IdleInt", (int)IdleFloat);
			
		}else{
			GetComponent<Animator>().SetInteger ("IdleInt", 0);
		}
		StartCoroutine (IdleGenerator());
	}
}
