/*
 * Plays a flipbook on SquenceMaterial: every 0.05 seconds the next texture in Sequenz becomes its
 * main texture, each step starting a fresh coroutine, and after the last texture the object is
 * destroyed or deactivated according to destroy.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BaseSquence : MonoBehaviour {

	public List<Texture> Sequenz = new List<Texture> ();

	public Material SquenceMaterial;

	int SequenzCounter;

	public string SequenceFolder_String;

	public bool destroy;

	void Start () {

		StartCoroutine( StartSequenz());

	}

	IEnumerator StartSequenz () {
	
		yield return new WaitForSeconds (0.05f);
	
		SquenceMaterial.mainTexture = Sequenz[SequenzCounter];

		SequenzCounter ++;


		if (SequenzCounter < Sequenz.Count) {
			StartCoroutine(StartSequenz());
		} else {
		if(destroy){
				Destroy(gameObject);
			}else{
				gameObject.SetActive(false);
			}
		}

	}

}
