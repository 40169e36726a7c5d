/*
 * Plays the Sequenz sprites once on this object's Image at one frame per 0.05 s. Each coroutine
 * run shows a frame and starts the next run until the list runs out. Sequenz needs at least one
 * sprite, because the first frame is read before the count is checked.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SequenzScript : MonoBehaviour 
{
	public Image SequenceImg;
	private int SequenzCounter;
	public List<Sprite> Sequenz = new List<Sprite>();

	// Use this for initialization
	void Start () 
	{
		SequenceImg = GetComponent<Image> ();
		StartCoroutine (StartSequenz ());

	}
	
	IEnumerator StartSequenz()
	{
		yield return new WaitForSeconds (0.05f);
		SequenceImg.sprite = Sequenz [SequenzCounter];
		SequenzCounter++;
		if (SequenzCounter < Sequenz.Count) 
		{
			StartCoroutine (StartSequenz ());
		}

	}
}
