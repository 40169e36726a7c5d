/*
 * Plays the named state on this object's Animator when it is called.
 */
using UnityEngine;

public class Play_Single_Animation : MonoBehaviour {

	public void Play_Animation (string AnimatonName) {
		GetComponent<Animator>().Play(AnimatonName);
	}

}
