/*
 * Enables this object's Animator StartTime seconds after Start, so the Animator must begin
 * disabled to start late.
 */
using UnityEngine;
using System.Collections;

public class DifferentStartAnimator : MonoBehaviour {

    public float StartTime;
	// Use this for initialization
	void Start () {

        StartCoroutine(StartDelay(StartTime));
	}
	
	private IEnumerator StartDelay(float starttime)
    {
        

        yield return new WaitForSeconds(starttime);

        GetComponent<Animator>().enabled = true;
    }
}
