/*
 * Once, on Awake, multiplies this object's position by the screen aspect divided by 16:9, so
 * layouts built for 1920x1080 spread or shrink with the screen. RescaleBool also scales the
 * object, and notOnY keeps y unchanged.
 */
using UnityEngine;

public class RePosition3D_Object : MonoBehaviour {

	public bool RescaleBool;

	public bool notOnY;

	void Awake () {
		float RefWidth = 1920;
		float RefHeigh = 1080;
		
		float RefAspect = RefWidth / RefHeigh;
		
		float CurrentAspect = (float)Screen.width / (float)Screen.height;

		if (RescaleBool) {
			if (!notOnY)
			{
				// On a 4:3 screen the factor is 1.333 / 1.778 = 0.75, so an x of 4 becomes 3.
				gameObject.transform.position = gameObject.transform.position/ RefAspect * CurrentAspect;
			}else{
				gameObject.transform.position = new Vector3((gameObject.transform.position.x/RefAspect * CurrentAspect), gameObject.transform.position.y,(gameObject.transform.position.z/ RefAspect * CurrentAspect));
			}

		gameObject.transform.localScale = gameObject.transform.localScale / RefAspect * CurrentAspect;
		} else {
			gameObject.transform.position = gameObject.transform.position/ RefAspect * CurrentAspect;
		}


	}

}
