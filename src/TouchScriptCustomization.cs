/*
 * Records each swipe from the touch phases: where it started, and at release its displacement plus
 * a unit direction. Dragging runs every frame and only acts when the swipe began inside BaseLayer.
 * It then sorts the stored values into right, left, up, down or tap-sized cases. All touches write
 * the same fields, so with several fingers the touch handled last wins.
 */
using UnityEngine;
using UnityEngine.UI;

public class TouchScriptCustomization : MonoBehaviour 
{
	private Vector2 directionAttack;
	private Vector2 StartVector2;
	private Vector2 CurrentTouchPos;
	private Vector2 EndVector2;
	private Vector2 startPosAttack;
	private float minDistanceY;
	private float minDistanceX;
	public Image BaseLayer;
	public Rect UI_Rect; 


	// Use this for initialization
	void Start () 
	{
		// Both distance thresholds are screen height / 20, for example 54 px on a 1080-px-tall
		// screen.
		minDistanceY = Screen.height / 20f;
		minDistanceX= Screen.height / 20f;
		UI_Rect = BaseLayer.rectTransform.rect;
		Debug.Log (UI_Rect);

	}

	void Dragging()
	{
		// Overlay canvases need a null camera for the rectangle test; other render modes use the
		// canvas's world camera.
		Camera uiCamera = BaseLayer.canvas.renderMode == RenderMode.ScreenSpaceOverlay ? null : BaseLayer.canvas.worldCamera;
		if (RectTransformUtility.RectangleContainsScreenPoint (BaseLayer.rectTransform, new Vector2(startPosAttack.x, startPosAttack.y), uiCamera))
		{
			//What is in the Image boundaries?
			if (directionAttack.x > 0.65f && directionAttack.y < 0.64f &&  directionAttack.y > -0.64f && EndVector2.x > minDistanceX) 
			{
			}
			// directionAttack is a unit vector, so a y-component between -0.64 and 0.64 keeps the
			// swipe within about 40 degrees of the horizontal.
			if (directionAttack.x < 0.65f && directionAttack.y < 0.64f &&  directionAttack.y > -0.64f && EndVector2.x > minDistanceX) 
			{
			}
			if (directionAttack.y > 0.65f && directionAttack.x < 0.64f &&  directionAttack.x > -0.64f && CurrentTouchPos.y > minDistanceY) 
			{
			}
			if (directionAttack.y < -0.65f && directionAttack.x < 0.64f &&  directionAttack.x > -0.64f && CurrentTouchPos.y > minDistanceY) 
			{
			}
			// EndVector2 holds absolute components, so this matches swipes shorter than both
			// thresholds, such as taps. It also matches before any touch, while the vector is
			// still zero.
			if (EndVector2.y < minDistanceY && EndVector2.x < minDistanceX) 
			{
			}
		}

	}


	void Update () 
	{
		for (int i = 0; i < Input.touchCount; i++) 
		{
			if (Input.GetTouch (i).phase == TouchPhase.Began) 
			{
				// Clearing here stops values from the previous swipe from being classified while
				// the new touch is still down.
				EndVector2 = Vector2.zero; 
				directionAttack = Vector2.zero;
				CurrentTouchPos = Input.GetTouch (i).position;
				StartVector2 = Input.GetTouch (i).position;
				startPosAttack = Input.GetTouch (i).position;

			}
			if (Input.GetTouch (i).phase == TouchPhase.Moved) 
			{
				CurrentTouchPos = Input.GetTouch (i).position;
			}
			if (Input.GetTouch (i).phase == TouchPhase.Ended) 
			{
				// A touch that ends with no Moved phase gives a zero displacement, and Normalize
				// leaves a zero vector unchanged.
				EndVector2 = CurrentTouchPos - StartVector2;
				directionAttack = EndVector2;
				directionAttack.Normalize ();

				// The sign is kept only in directionAttack. For example, (-120, 30) gives a
				// direction of about (-0.97, 0.24) and a stored displacement of (120, 30).
				if (EndVector2.x < 0)
				{
					//X is negative
					EndVector2 = new Vector2 (EndVector2.x *-1, EndVector2.y);
				}
				if (EndVector2.y < 0)
				{
					//Y is negative
					EndVector2 = new Vector2 (EndVector2.x, EndVector2.y *-1);
				}
			}
		}
		// Runs on every frame, including frames with no touches, using the last stored values.
		Dragging ();
	}
}
