// Stand-in for the Unity 4.6 engine: the player's frame loop and scene list (Engine), and the
// engine's statics that this project calls (Time, Application, Input, PlayerPrefs, Debug, Random,
// Mathf).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
	/// <summary>
	/// What the Unity player does: loads scenes from their builders and runs frames of 1/50 s.
	/// </summary>
	public static class Engine
	{
		public const float FrameTime = 0.02f;
		public static readonly string[] Levels = { "MainMenu", "LevelSelection", "GunStore", "MegaCitySceneWithNewBuildings", "MilitaryScene", "DesertScene", "JungleScene" };
		public static readonly Dictionary<string, Action> Builders = new Dictionary<string, Action> ();
		public static Action<string> Output = Console.WriteLine;
		public static bool quit;

		internal class Call
		{
			internal MonoBehaviour owner;
			internal string method;
			internal double due;
			internal float repeat;
		}

		internal static List<GameObject> objects = new List<GameObject> ();
		internal static List<Coroutine> coroutines = new List<Coroutine> ();
		internal static List<Call> invokes = new List<Call> ();
		internal static List<GameObject> destroyQueue = new List<GameObject> ();
		internal static HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>> ();
		internal static int frame, pendingLevel = -1;
		static bool building;

		public static IEnumerable<GameObject> Objects { get { return objects.Where (o => o.activeInHierarchy); } }

		public static void Print (string line)
		{
			Output (line);
		}

		/// <summary>Starts the game afresh on the saved PlayerPrefs of that file, at scene 0.</summary>
		public static void Start (string prefsFile)
		{
			PlayerPrefs.Load (prefsFile);
			Time.timeScale = 1;
			Time.now = Time.real = 0;
			quit = false;
			Load (0);
		}

		/// <summary>A prefab: an object that is not in the scene and can be instantiated.</summary>
		public static GameObject Prefab (string name)
		{
			GameObject prefab = new GameObject (name);
			objects.Remove (prefab);
			return prefab;
		}

		public static void Frame ()
		{
			frame++;
			Time.real += FrameTime;
			// Each frame lasts exactly 0.02 s here, times timeScale, where Unity's deltaTime
			// measures how long the frame really took; realtimeSinceStartup likewise grows 0.02 a
			// frame, not with the clock.
			Time.deltaTime = FrameTime * Time.timeScale;
			Time.now += Time.deltaTime;
			Triggers ();
			Starts ();
			foreach (MonoBehaviour b in Behaviours ().Where (b => b.started))
				b.Send ("Update");
			foreach (Call call in invokes.ToArray ()) {
				if (!invokes.Contains (call) || Time.now + 1e-6 < call.due)
					continue;
				if (call.repeat >= 0)
					call.due += call.repeat;
				else
					invokes.Remove (call);
				call.owner.Send (call.method);
			}
			foreach (Coroutine c in coroutines.ToArray ())
				if (coroutines.Contains (c) && c.Ready)
					c.Step ();
			foreach (GameObject o in destroyQueue.ToArray ())
				Remove (o);
			destroyQueue.Clear ();
			Halt ();
			Input.keys.Clear ();
			Input.buttons.Clear ();
			if (quit) {
				foreach (MonoBehaviour b in Behaviours ())
					b.Send ("OnApplicationQuit");
			} else if (pendingLevel >= 0) {
				Load (pendingLevel);
			}
		}

		static void Starts ()
		{
			foreach (MonoBehaviour b in Behaviours ().Where (b => !b.started)) {
				b.started = true;
				b.Send ("Start");
			}
		}

		static List<MonoBehaviour> Behaviours ()
		{
			return Objects.SelectMany (o => o.components.OfType<MonoBehaviour> ()).Where (b => b.enabled).ToList ();
		}

		static void Load (int index)
		{
			foreach (GameObject o in objects)
				o.destroyed = true;
			objects.Clear ();
			coroutines.Clear ();
			invokes.Clear ();
			destroyQueue.Clear ();
			touching.Clear ();
			pendingLevel = -1;
			Application.loadedLevel = index;
			Print ("Loaded scene " + Levels[index] + " (" + index + ")");
			building = true;
			Builders[Levels[index]] ();
			building = false;
			foreach (GameObject o in objects.ToArray ())
				if (o.activeInHierarchy)
					Wake (o);
			// Start runs as the scene comes up, before its first frame.
			Starts ();
		}

		static void Remove (GameObject o)
		{
			foreach (Transform child in o.transform.children.ToArray ())
				Remove (child.gameObject);
			o.destroyed = true;
			o.transform.parent = null;
			objects.Remove (o);
		}

		// Awake for each component of an object that has just become active, and its children.
		internal static void Wake (GameObject o)
		{
			if (building)
				return;
			foreach (Component c in o.components.ToArray ().Where (c => !c.awoken)) {
				c.awoken = true;
				c.Send ("Awake");
			}
			foreach (Transform child in o.transform.children.ToArray ())
				if (child.gameObject.activeInHierarchy)
					Wake (child.gameObject);
		}

		// Coroutines and invokes stop with their object.
		internal static void Halt ()
		{
			coroutines.RemoveAll (c => !c.owner.gameObject.activeInHierarchy);
			invokes.RemoveAll (c => !c.owner.gameObject.activeInHierarchy);
		}

		// OnTriggerEnter to both objects when a trigger starts to overlap another collider.
		static void Triggers ()
		{
			List<Collider> colliders = Physics.Colliders ();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider a = colliders[i], b = colliders[j];
					// A pair with a trigger fires here with no Rigidbody, which Unity needs on one
					// of the two for trigger messages.
					if (!a.isTrigger && !b.isTrigger)
						continue;
					Tuple<Collider, Collider> pair = Tuple.Create (a, b);
					if (Vector3.Distance (a.transform.position, b.transform.position) >= a.radius + b.radius)
						touching.Remove (pair);
					else if (touching.Add (pair)) {
						Enter (a, b);
						Enter (b, a);
					}
				}
		}

		static void Enter (Collider self, Collider other)
		{
			foreach (MonoBehaviour m in self.gameObject.components.OfType<MonoBehaviour> ().ToArray ())
				m.Send ("OnTriggerEnter", other);
		}
	}

	public static class Time
	{
		internal static double now, real;
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float realtimeSinceStartup { get { return (float)real; } }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static bool isLoadingLevel { get { return Engine.pendingLevel >= 0; } }
		public static string streamingAssetsPath { get { return Path.Combine (AppContext.BaseDirectory, "StreamingAssets"); } }

		public static void LoadLevel (int index)
		{
			Engine.pendingLevel = index;
		}

		public static void LoadLevel (string name)
		{
			Engine.pendingLevel = Array.IndexOf (Engine.Levels, name);
		}

		/// <summary>
		/// Prints the URL instead of opening it as Unity does.
		/// </summary>
		public static void OpenURL (string url)
		{
			Engine.Print ("OpenURL " + url);
		}

		public static void Quit ()
		{
			Engine.Print ("Application.Quit");
			Engine.quit = true;
		}
	}

	public enum KeyCode
	{
		Escape = 27,
		Home = 278
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode> ();
		internal static readonly HashSet<string> buttons = new HashSet<string> ();

		/// <summary>
		/// True only in the frame the key was added, since Frame clears keys; Unity reports a key
		/// for every frame it is held.
		/// </summary>
		public static bool GetKey (KeyCode key)
		{
			return keys.Contains (key);
		}

		public static bool GetButtonDown (string buttonName)
		{
			return buttons.Contains (buttonName);
		}
	}

	/// <summary>Ints and strings kept in one JSON file, written on each change.</summary>
	public static class PlayerPrefs
	{
		class Saved
		{
			public Dictionary<string, int> Ints { get; set; } = new Dictionary<string, int> ();
			public Dictionary<string, string> Strings { get; set; } = new Dictionary<string, string> ();
		}

		static string file;
		static Saved saved = new Saved ();

		internal static void Load (string path)
		{
			file = path;
			saved = File.Exists (path) ? JsonSerializer.Deserialize<Saved> (File.ReadAllText (path)) : new Saved ();
		}

		public static int GetInt (string key)
		{
			int value;
			return saved.Ints.TryGetValue (key, out value) ? value : 0;
		}

		public static string GetString (string key)
		{
			string value;
			return saved.Strings.TryGetValue (key, out value) ? value : "";
		}

		/// <summary>
		/// Every Set writes the whole file at once, where Unity keeps changes in memory until Save
		/// or quitting.
		/// </summary>
		public static void SetInt (string key, int value)
		{
			saved.Ints[key] = value;
			Save ();
		}

		public static void SetString (string key, string value)
		{
			saved.Strings[key] = value;
			Save ();
		}

		static void Save ()
		{
			File.WriteAllText (file, JsonSerializer.Serialize (saved));
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Engine.Print (message.ToString ());
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();

		public static int Range (int min, int max)
		{
			return random.Next (min, max);
		}
	}

	public static class Mathf
	{
		public static float Floor (float f)
		{
			return (float)Math.Floor (f);
		}
	}
}
