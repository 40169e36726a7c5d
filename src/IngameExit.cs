/*
 * Invokes this object's Button onClick on every frame Escape is held.
 */
using UnityEngine;
using UnityEngine.UI;

public class IngameExit : MonoBehaviour {
	void Update () {
		if(Input.GetKey (KeyCode.Escape))
		{
			GetComponent<Button>().onClick.Invoke();
		}
	}
}
