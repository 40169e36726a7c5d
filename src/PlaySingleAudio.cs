/*
 * Plays SoundFile once on this object's AudioSource, replacing its clip and turning looping off.
 */
using UnityEngine;

public class PlaySingleAudio : MonoBehaviour {

	public AudioClip SoundFile;
	

	public void SucessSound()
	{
		gameObject.GetComponent<AudioSource> ().loop = false;
		gameObject.GetComponent<AudioSource> ().clip = SoundFile;
		gameObject.GetComponent<AudioSource> ().Play ();
	}

}
