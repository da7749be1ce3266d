// Stand-in for Unity's UI module: the images, texts, buttons, sliders and toggles that src/ uses,
// with the clamping of fills and slider values that the scripts rely on, and the events behind them.
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.EventSystems {

	public class UIBehaviour : MonoBehaviour {
	}
}

namespace UnityEngine.Events {

	public delegate void UnityAction ();
	public delegate void UnityAction<T0> (T0 arg0);

	public class UnityEvent {
		List<UnityAction> calls = new List<UnityAction> ();

		public void AddListener (UnityAction call) {
			calls.Add (call);
		}

		public void Invoke () {
			foreach (UnityAction call in calls.ToArray ())
				call ();
		}
	}

	public class UnityEvent<T0> {
		List<UnityAction<T0>> calls = new List<UnityAction<T0>> ();

		public void AddListener (UnityAction<T0> call) {
			calls.Add (call);
		}

		public void Invoke (T0 arg0) {
			foreach (UnityAction<T0> call in calls.ToArray ())
				call (arg0);
		}
	}
}

namespace UnityEngine.UI {

	public class Graphic : UIBehaviour {
		public Color color = Color.white;
		public RectTransform rectTransform { get { return (RectTransform)transform; } }
	}

	public class Image : Graphic {
		float fill = 1f;
		public Sprite sprite;
		public float fillAmount { get { return fill; } set { fill = Math.Clamp (value, 0f, 1f); } }
	}

	public class Text : Graphic {
		public string text = "";
	}

	public class Selectable : UIBehaviour {
		public bool interactable = true;
	}

	public class Button : Selectable {
		public ButtonClickedEvent onClick = new ButtonClickedEvent ();

		public class ButtonClickedEvent : UnityEvent {
		}
	}

	public class Slider : Selectable {
		float current;
		public float minValue = 0f, maxValue = 1f;
		public float value { get { return current; } set { current = Math.Clamp (value, minValue, maxValue); } }
	}

	// Setting isOn to a new value calls onValueChanged, as a tap on the toggle does.
	public class Toggle : Selectable {
		bool on = true;
		public ToggleEvent onValueChanged = new ToggleEvent ();

		public bool isOn {
			get { return on; }
			set {
				if (on == value)
					return;
				on = value;
				onValueChanged.Invoke (value);
			}
		}

		public class ToggleEvent : UnityEvent<bool> {
		}
	}
}

namespace UnityEngine.SocialPlatforms {

	// Only named by a using directive in src/.
	public interface ISocialPlatform {
	}
}
