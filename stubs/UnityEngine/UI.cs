// Stand-in for the Unity engine: the UI types and the button event that the scripts use.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.UI {

	public class Text : Behaviour {
		public string text = string.Empty;
	}

	public class Image : Behaviour {
		public Color color = new Color(1, 1, 1);
	}

	public class Slider : Behaviour {
		public float value;
		public float maxValue = 1;
	}

	//The host wires onClick to a script's method, as a scene does.
	public class Button : Behaviour {
		public UnityEvent onClick = new UnityEvent();
	}
}

namespace UnityEngine.Events {

	public delegate void UnityAction();
	public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

	public class UnityEvent {
		private readonly List<UnityAction> listeners = new List<UnityAction>();

		public void AddListener(UnityAction call) {
			listeners.Add(call);
		}

		public void Invoke() {
			foreach(UnityAction call in listeners) {
				call();
			}
		}
	}
}
