// Stand-in for the Unity engine, which can't run here: only the members the game's scripts call,
// plus a Device, one world per player's device (its objects, coroutines, level, mouse, keys and screen),
// that the console host in example/ runs frame by frame. It renders nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// One player's device: the world that GameObject.Find, Input, Screen and Application see while it runs.
	/// </summary>
	public class Device
	{
		public static Device Current;
		/// <summary>
		/// Game time in seconds, advanced by the host.
		/// </summary>
		public static double now;
		public static float deltaTime = 0.1f;
		/// <summary>
		/// Builds level n into Device.Current (the host's scenes).
		/// </summary>
		public static Action<int> LevelBuilder;

		public List<GameObject> objects = new List<GameObject> ();
		public int level = -1, sleepTimeout = SleepTimeout.SystemSetting;
		public bool closed;
		public string guiLabel = "";
		public Vector3 mousePosition;
		public HashSet<KeyCode> keysDown = new HashSet<KeyCode> ();
		internal List<Routine> routines = new List<Routine> ();
		internal int pendingLevel = -1;

		/// <summary>
		/// Replaces the objects by level n; objects marked DontDestroyOnLoad stay.
		/// </summary>
		public void Load (int n)
		{
			foreach (var o in objects.Where (o => !o.Root.keep).ToList ()) {
				o.destroyed = true;
				objects.Remove (o);
			}
			level = n;
			LevelBuilder (n);
		}

		/// <summary>
		/// One frame: Start, Update, coroutines, OnGUI, then a level asked for is loaded.
		/// </summary>
		public void Frame ()
		{
			if (closed)
				return;
			Current = this;
			foreach (var b in Behaviours ().Where (b => !b.started && !closed)) {
				b.started = true;
				Send (b, "Start");
			}
			foreach (var b in Behaviours ().Where (b => b.started && !closed))
				Send (b, "Update");
			foreach (var r in routines.ToList ()) {
				if (r.owner.gameObject.destroyed)
					routines.Remove (r);
				else if (now + 1e-4 >= r.wakeAt && !closed)
					r.Step ();
			}
			foreach (var b in Behaviours ())
				Send (b, "OnGUI");
			keysDown.Clear ();
			if (pendingLevel >= 0 && !closed) {
				Load (pendingLevel);
				pendingLevel = -1;
			}
		}

		/// <summary>
		/// Closes the device after sending OnApplicationQuit.
		/// </summary>
		public void Quit ()
		{
			Broadcast ("OnApplicationQuit");
			closed = true;
			objects.Clear ();
			routines.Clear ();
		}

		IEnumerable<MonoBehaviour> Behaviours ()
		{
			return objects.ToList ().SelectMany (o => o.components.OfType<MonoBehaviour> ())
				.Where (b => !closed && b.gameObject.activeInHierarchy && !b.gameObject.destroyed).ToList ();
		}

		/// <summary>
		/// Sends a message to every MonoBehaviour of the device.
		/// </summary>
		public void Broadcast (string message, params object[] args)
		{
			foreach (var b in Behaviours ())
				Send (b, message, args);
		}

		/// <summary>
		/// Calls the method of that name, if the component has one, with as many of the arguments as it takes.
		/// </summary>
		public static void Send (Component c, string message, params object[] args)
		{
			var m = c.GetType ().GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault (x => x.Name == message);
			if (m != null)
				Call (c, m, args.Take (m.GetParameters ().Length).ToArray ());
		}

		/// <summary>
		/// Runs script code; what it throws is logged and the frame goes on, as in Unity.
		/// </summary>
		public static void Call (object target, MethodInfo m, object[] args)
		{
			Run (() => m.Invoke (target, args));
		}

		public static void Run (Action a)
		{
			try {
				a ();
			} catch (Exception e) {
				Debug.LogException (e is TargetInvocationException && e.InnerException != null ? e.InnerException : e);
			}
		}
	}

	class Routine
	{
		public MonoBehaviour owner;
		public IEnumerator body;
		public double wakeAt;

		public void Step ()
		{
			bool more = false;
			Device.Run (() => more = body.MoveNext ());
			var d = Device.Current;
			if (!more)
				d.routines.Remove (this);
			else {
				var w = body.Current as WaitForSeconds;
				wakeAt = Device.now + (w != null ? w.seconds : 1e-3);
				if (!d.routines.Contains (this))
					d.routines.Add (this);
			}
		}
	}

	public class Object
	{
		public string name = "";

		public static void DontDestroyOnLoad (Object target)
		{
			((GameObject) target).keep = true;
		}
	}

	public class GameObject : Object
	{
		public List<Component> components = new List<Component> ();
		public Transform transform;
		internal bool keep, destroyed;
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<RectTransform> ();
			Device.Current.objects.Add (this);
		}

		internal GameObject Root {
			get { return transform.parent == null ? this : transform.parent.gameObject.Root; }
		}

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			active = value;
		}

		public T GetComponent<T> () where T : class
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		/// <summary>
		/// Adds a component and calls its Awake.
		/// </summary>
		public T AddComponent<T> () where T : Component, new()
		{
			var c = new T ();
			c.gameObject = this;
			components.Add (c);
			Device.Send (c, "Awake");
			return c;
		}

		/// <summary>
		/// The active object of that name in the device being run.
		/// </summary>
		public static GameObject Find (string name)
		{
			return Device.Current.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T> () where T : class
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Transform parent;
		List<Transform> children = new List<Transform> ();

		public void SetParent (Transform p)
		{
			parent = p;
			p.children.Add (this);
		}

		public Transform FindChild (string name)
		{
			return children.FirstOrDefault (t => t.gameObject.name == name);
		}

		public Transform GetChild (int index)
		{
			return children [index];
		}
	}

	public class RectTransform : Transform
	{
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public static void print (object message)
		{
			Debug.Log (message);
		}

		/// <summary>
		/// Runs the coroutine to its first yield, then on in later frames.
		/// </summary>
		public Coroutine StartCoroutine (IEnumerator routine)
		{
			new Routine { owner = this, body = routine }.Step ();
			return new Coroutine ();
		}
	}

	public class Coroutine
	{
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.Error.WriteLine (message);
		}

		public static void LogWarning (object message)
		{
			Console.Error.WriteLine ("Warning: " + message);
		}

		public static void LogException (Exception exception)
		{
			Console.Error.WriteLine ("Exception: " + exception);
		}
	}

	public static class Time
	{
		public static float time {
			get { return (float) Device.now; }
		}

		public static float deltaTime {
			get { return Device.deltaTime; }
		}
	}

	public static class Mathf
	{
		public static int FloorToInt (float f)
		{
			return (int) Math.Floor (f);
		}

		public static int RoundToInt (float f)
		{
			return (int) Math.Round (f);
		}

		public static float Clamp (float value, float min, float max)
		{
			return Math.Max (min, Math.Min (max, value));
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random ();

		/// <summary>
		/// A whole number from min to max - 1.
		/// </summary>
		public static int Range (int min, int max)
		{
			return random.Next (min, max);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white = new Color (1f, 1f, 1f, 1f);
		public static Color yellow = new Color (1f, 0.92f, 0.016f, 1f);
		public static Color grey = new Color (0.5f, 0.5f, 0.5f, 1f);

		public static bool operator == (Color x, Color y)
		{
			return x.r == y.r && x.g == y.g && x.b == y.b && x.a == y.a;
		}

		public static bool operator != (Color x, Color y)
		{
			return !(x == y);
		}

		public override bool Equals (object o)
		{
			return o is Color && this == (Color) o;
		}

		public override int GetHashCode ()
		{
			return (r, g, b, a).GetHashCode ();
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero = new Vector2 (0f, 0f);

		public static Vector2 Lerp (Vector2 a, Vector2 b, float t)
		{
			t = Mathf.Clamp (t, 0f, 1f);
			return new Vector2 (a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity = new Quaternion (0f, 0f, 0f, 1f);

		/// <summary>
		/// Rotation by z degrees about z, then x about x, then y about y.
		/// </summary>
		public static Quaternion Euler (float x, float y, float z)
		{
			return Axis (y, 0, 1, 0) * Axis (x, 1, 0, 0) * Axis (z, 0, 0, 1);
		}

		static Quaternion Axis (float degrees, float ax, float ay, float az)
		{
			double h = degrees * Math.PI / 360;
			float s = (float) Math.Sin (h);
			return new Quaternion (ax * s, ay * s, az * s, (float) Math.Cos (h));
		}

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion (
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		/// <summary>
		/// The x, y and z angles that Euler takes, in degrees from 0 to 360.
		/// </summary>
		public Vector3 eulerAngles {
			get {
				double ex = Math.Asin (Math.Max (-1, Math.Min (1, 2 * (w * x - y * z))));
				double ey = Math.Atan2 (2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
				double ez = Math.Atan2 (2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
				Func<double, float> deg = r => (float) ((r * 180 / Math.PI + 360) % 360);
				return new Vector3 (deg (ex), deg (ey), deg (ez));
			}
		}
	}

	public struct Rect
	{
		public Rect (float x, float y, float width, float height)
		{
		}
	}

	public class Texture2D : Object
	{
		public int width, height;

		public Texture2D (int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		/// <summary>
		/// The stand-in decodes no images (it renders nothing): the texture stays blank.
		/// </summary>
		public bool LoadImage (byte[] data)
		{
			return false;
		}
	}

	/// <summary>
	/// A picture; the stand-in renders none, so only its name is kept.
	/// </summary>
	public class Sprite : Object
	{
		public static Sprite Create (Texture2D texture, Rect rect, Vector2 pivot)
		{
			return new Sprite ();
		}
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1, SystemSetting = -2;
	}

	public static class Screen
	{
		public static int width = 800, height = 600;

		public static int sleepTimeout {
			get { return Device.Current.sleepTimeout; }
			set { Device.Current.sleepTimeout = value; }
		}
	}

	public enum KeyCode
	{
		Escape = 27
	}

	public static class Input
	{
		public static Vector3 mousePosition {
			get { return Device.Current.mousePosition; }
		}

		public static bool GetKeyDown (KeyCode key)
		{
			return Device.Current.keysDown.Contains (key);
		}
	}

	public enum RuntimePlatform
	{
		WindowsEditor,
		WindowsWebPlayer,
		LinuxPlayer
	}

	public static class Application
	{
		public static RuntimePlatform platform {
			get { return RuntimePlatform.LinuxPlayer; }
		}

		public static int loadedLevel {
			get { return Device.Current.level; }
		}

		/// <summary>
		/// Loads level n at the end of this frame.
		/// </summary>
		public static void LoadLevel (int index)
		{
			Device.Current.pendingLevel = index;
		}

		public static void Quit ()
		{
			Device.Current.Quit ();
		}
	}

	public static class GUILayout
	{
		public static void Label (string text)
		{
			Device.Current.guiLabel = text;
		}
	}

	public class HideInInspector : Attribute
	{
	}

	public class SerializeField : Attribute
	{
	}

	public class RPC : Attribute
	{
	}

	public class RequireComponent : Attribute
	{
		public RequireComponent (Type type)
		{
		}
	}
}
