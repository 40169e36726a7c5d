using UnityEngine;

public class InappAdvertising : MonoBehaviour {

	/// <summary>
	/// Only holds the banner reference for the inspector.
	/// </summary>
	public GameObject BannerGO;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
