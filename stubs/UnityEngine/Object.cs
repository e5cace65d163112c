// Stand-in for the Unity 4.6 engine (UnityEngine): objects, components, behaviours and their
// messages, coroutines and invokes, with only what this project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// False when null or destroyed, as the engine's objects are.
		public static implicit operator bool (Object o) { return o != null && !o.destroyed; }

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be copied here: any other Object fails this cast, where Unity
			// clones components too.
			GameObject source = (GameObject)original;
			GameObject clone = source.Copy (source.name + "(Clone)", null);
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			if (clone.activeInHierarchy)
				Engine.Wake (clone);
			return clone;
		}

		/// <summary>
		/// Only GameObjects go: a component fails the cast, where Unity would remove just that
		/// component.
		/// </summary>
		public static void Destroy (Object obj)
		{
			if (obj)
				Engine.destroyQueue.Add ((GameObject)obj);
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal bool active = true;
		internal List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform ();
			transform.gameObject = this;
			components.Add (transform);
			Engine.objects.Add (this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive (bool value)
		{
			active = value;
			if (activeInHierarchy)
				Engine.Wake (this);
			else
				Engine.Halt ();
		}

		public T GetComponent<T> () where T : Component
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			if (activeInHierarchy)
				Engine.Wake (this);
			return component;
		}

		public static GameObject Find (string name)
		{
			return Engine.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			// A tag that is not defined gives null here, unlike Unity, which throws.
			return Engine.objects.FirstOrDefault (o => o.tag == tag && o.activeInHierarchy);
		}

		internal GameObject Copy (string copyName, Transform parent)
		{
			GameObject copy = new GameObject (copyName);
			copy.tag = tag;
			copy.active = active;
			copy.transform.parent = parent;
			copy.transform.position = transform.position;
			copy.transform.rotation = transform.rotation;
			foreach (Component c in components.Skip (1))
				copy.components.Add (c.CopyTo (copy));
			foreach (Transform child in transform.children.ToArray ())
				child.gameObject.Copy (child.gameObject.name, copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool awoken, started;

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}

		internal Component CopyTo (GameObject owner)
		{
			Component copy = (Component)MemberwiseClone ();
			copy.gameObject = owner;
			copy.awoken = copy.started = false;
			return copy;
		}

		// Calls the message method of that name, private ones too; an exception is logged.
		internal void Send (string message, params object[] args)
		{
			MethodInfo method = GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return;
			try {
				method.Invoke (this, method.GetParameters ().Length == 0 ? null : args);
			} catch (TargetInvocationException e) {
				Engine.Print ("Exception: " + e.InnerException);
			}
		}
	}

	public class Transform : Component
	{
		Vector3 place;
		Transform parentTransform;
		internal List<Transform> children = new List<Transform> ();
		/// <summary>
		/// Rotation is a plain field here: turning a parent leaves its children's positions and
		/// rotations as they are, where Unity turns them with it.
		/// </summary>
		public Quaternion rotation = Quaternion.identity;

		// Children keep their offset when their parent moves.
		public Vector3 position {
			get { return place; }
			set {
				Vector3 moved = value - place;
				place = value;
				foreach (Transform child in children)
					child.position = child.position + moved;
			}
		}

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
			}
		}

		public Vector3 forward {
			get {
				Vector3 e = rotation.eulerAngles * (float)(Math.PI / 180);
				return new Vector3 ((float)(Math.Sin (e.y) * Math.Cos (e.x)), (float)-Math.Sin (e.x), (float)(Math.Cos (e.y) * Math.Cos (e.x)));
			}
		}

		public void Rotate (float xAngle, float yAngle, float zAngle)
		{
			Vector3 e = rotation.eulerAngles;
			rotation = Quaternion.Euler (e.x + xAngle, e.y + yAngle, e.z + zAngle);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }

		public Coroutine StartCoroutine (IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine { owner = this, routine = routine };
			Engine.coroutines.Add (coroutine);
			coroutine.Step ();
			return coroutine;
		}

		public void Invoke (string methodName, float time)
		{
			InvokeRepeating (methodName, time, -1);
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate)
		{
			Engine.invokes.Add (new Engine.Call { owner = this, method = methodName, due = Time.now + time, repeat = repeatRate });
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal double resumeAt;
		internal int steppedFrame;
		internal Coroutine waitingFor, waiter;
		internal bool done;

		internal bool Ready {
			get { return waitingFor != null ? waitingFor.done : Engine.frame > steppedFrame && Time.now + 1e-6 >= resumeAt; }
		}

		internal void Step ()
		{
			steppedFrame = Engine.frame;
			bool more = false;
			try {
				more = routine.MoveNext ();
			} catch (Exception e) {
				Engine.Print ("Exception: " + e);
			}
			if (!more) {
				done = true;
				Engine.coroutines.Remove (this);
				// A routine waiting on this one goes on at once.
				if (waiter != null && Engine.coroutines.Contains (waiter))
					waiter.Step ();
				return;
			}
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			resumeAt = Time.now + (wait != null ? wait.seconds : 0);
			waitingFor = routine.Current as Coroutine;
			if (waitingFor != null)
				waitingFor.waiter = this;
		}
	}
}
