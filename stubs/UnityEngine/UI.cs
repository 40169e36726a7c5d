// Stand-in for UnityEngine.UI (engine not rebuilt): Graphic, Image, Text, Selectable, Button, Slider, Scrollbar as plain state (nothing drawn).
using UnityEngine.Events;

namespace UnityEngine.UI {
	public abstract class Graphic : MonoBehaviour {
		public Color color = Color.white;
		public RectTransform rectTransform { get { return transform as RectTransform; } }
		// The nearest Canvas on this object or above it.
		public Canvas canvas {
			get {
				Canvas c = null;
				for (Transform t = transform; t != null && c == null; t = t.parent) c = t.GetComponent<Canvas> ();
				return c;
			}
		}
	}

	public class Image : Graphic {
		public Sprite sprite;
		float fill = 1f;
		public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01 (value); } }
	}

	public class Text : Graphic {
		public string text = "";
	}

	public class Selectable : MonoBehaviour {
		public bool interactable = true;
	}

	public class Button : Selectable {
		public class ButtonClickedEvent : UnityEvent { }
		public ButtonClickedEvent onClick = new ButtonClickedEvent ();
	}

	public class Slider : Selectable {
		public float minValue = 0f, maxValue = 1f;
		float val;
		// Kept within [minValue, maxValue], as in Unity.
		public float value { get { return val; } set { val = Mathf.Clamp (value, minValue, maxValue); } }
	}

	public class Scrollbar : Selectable {
		float val;
		public float value { get { return val; } set { val = Mathf.Clamp01 (value); } }
	}
}
