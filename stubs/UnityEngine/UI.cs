// Stand-in for Unity 4.6's uGUI (UnityEngine.UI) and its events: the members this project calls.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
	public class UnityEvent
	{
		readonly List<Action> calls = new List<Action> ();

		public void AddListener (Action call) { calls.Add (call); }
		public void Invoke () { calls.ForEach (call => call ()); }
	}

	public class UnityEvent<T0>
	{
		readonly List<Action<T0>> calls = new List<Action<T0>> ();

		public void AddListener (Action<T0> call) { calls.Add (call); }
		public void Invoke (T0 arg) { calls.ForEach (call => call (arg)); }
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
		public UnityEvent onClick = new UnityEvent ();
	}

	/// <summary>The value stays within minValue..maxValue.</summary>
	public class Slider : Behaviour
	{
		float current, max = 1;
		/// <summary>
		/// Setting minValue here leaves the value unclamped until value or maxValue is next set,
		/// unlike Unity's Slider, whose minValue setter clamps it at once.
		/// </summary>
		public float minValue;

		public float maxValue { get { return max; } set { max = value; this.value = current; } }
		public float value { get { return current; } set { current = Math.Max (minValue, Math.Min (max, value)); } }
	}

	/// <summary>onValueChanged fires when isOn changes.</summary>
	public class Toggle : Behaviour
	{
		bool on = true;
		public UnityEvent<bool> onValueChanged = new UnityEvent<bool> ();

		public bool isOn {
			get { return on; }
			set {
				if (on == value)
					return;
				on = value;
				onValueChanged.Invoke (value);
			}
		}
	}
}
