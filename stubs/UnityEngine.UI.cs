// Stand-in for Unity's UI and event types: only the members the game's scripts and the host call.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public class UnityEvent
	{
		List<Action> listeners = new List<Action> ();

		public void AddListener (Action call)
		{
			listeners.Add (call);
		}

		public void Invoke ()
		{
			foreach (var call in listeners)
				call ();
		}
	}

	public class UnityEvent<T0>
	{
		List<Action<T0>> listeners = new List<Action<T0>> ();

		public void AddListener (Action<T0> call)
		{
			listeners.Add (call);
		}

		public void Invoke (T0 arg0)
		{
			foreach (var call in listeners)
				call (arg0);
		}
	}
}

namespace UnityEngine.EventSystems
{
}

namespace UnityEngine.UI
{
	using UnityEngine.Events;

	public class Image : Component
	{
		public Sprite sprite;
		public Color color = Color.white;
		public float fillAmount = 1f;
	}

	public class Text : Component
	{
		public string text = "";
	}

	public class Button : Component
	{
		public bool interactable = true;
		/// <summary>
		/// Only a stored flag here: nothing in the stub checks it, while a Unity Button ignores
		/// clicks when it is false.
		/// </summary>
		public UnityEvent onClick = new UnityEvent ();
	}

	public class InputField : Component
	{
		public class SubmitEvent : UnityEvent<string>
		{
		}

		public string text = "";
		public SubmitEvent onEndEdit = new SubmitEvent ();
	}
}
