using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Avatar image: downloads the picture at the given address and shows it on this object's Image,
/// the way MainGui shows the player's own avatar. A failed download leaves the image as it is.
/// </summary>
public class GetImageScript : MonoBehaviour {

	public void GetImage (string Url) {
		StartCoroutine (Download_Image (Url));
	}

	IEnumerator Download_Image (string Url) {
		WWW www = new WWW (Url);
		yield return www;
		if (www.error == null) {
			Texture2D Avatar = www.texture;
			GetComponent<Image> ().sprite = Sprite.Create (Avatar, new Rect (0, 0, Avatar.width, Avatar.height), new Vector2 (0.5f, 0.5f));
			GetComponent<Image> ().color = Color.white;
		}
	}
}
