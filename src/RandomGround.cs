/*
 * Every Interval seconds, rolls a number from 1 up to just under 100 and activates GroundBtnGO if
 * it is below RandomRangePercentage; for example, 25 gives about a 24% chance.
 */
using UnityEngine;

public class RandomGround : MonoBehaviour {

	private float RandomTimer;
	public  float Interval;

	public float RandomRangePercentage;

	public GameObject GroundBtnGO;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		RandomTimer += Time.deltaTime;

		if (RandomTimer > Interval) {

			float Number = Random.Range (1000, 100000);
			Number = Number / 1000;
			if (Number < RandomRangePercentage) {
				GroundBtnGO.SetActive (true);
			}


			RandomTimer = 0;

		}


	}
}
