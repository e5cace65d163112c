// Stand-in for the Unity 4.6 engine: vectors, rotations, sphere colliders, raycasts and audio
// sources, with only what this project calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude { get { return (float)Math.Sqrt (Dot (this, this)); } }
		/// <summary>
		/// A zero vector gives NaN components here, while Unity returns the zero vector for a
		/// near-zero length.
		/// </summary>
		public Vector3 normalized { get { return this * (1 / magnitude); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }

		public static float Dot (Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
		public static float Distance (Vector3 a, Vector3 b) { return (a - b).magnitude; }
	}

	/// <summary>A rotation kept as Euler angles in degrees: enough for the turns this project makes.</summary>
	public struct Quaternion
	{
		Vector3 angles;

		public static Quaternion identity { get { return new Quaternion (); } }

		public Vector3 eulerAngles { get { return new Vector3 (Wrap (angles.x), Wrap (angles.y), Wrap (angles.z)); } }

		public static Quaternion Euler (float x, float y, float z)
		{
			return new Quaternion { angles = new Vector3 (x, y, z) };
		}

		public static Quaternion LookRotation (Vector3 forward)
		{
			Vector3 f = forward.normalized;
			double degrees = 180 / Math.PI;
			return Euler ((float)(-Math.Asin (f.y) * degrees), (float)(Math.Atan2 (f.x, f.z) * degrees), 0);
		}

		static float Wrap (float angle)
		{
			return (angle % 360 + 360) % 360;
		}
	}

	/// <summary>A sphere of this radius about its object's position.</summary>
	public class Collider : Component
	{
		public float radius = 0.5f;
		public bool isTrigger;
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics
	{
		internal static List<Collider> Colliders ()
		{
			return Engine.Objects.SelectMany (o => o.components.OfType<Collider> ()).ToList ();
		}

		// The nearest active collider on the ray.
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit { distance = float.MaxValue };
			direction = direction.normalized;
			// Every collider is tested as a sphere of its radius, unlike Unity, which uses each
			// collider's own shape.
			foreach (Collider c in Colliders ()) {
				Vector3 to = c.transform.position - origin;
				float along = Vector3.Dot (to, direction);
				float miss = (to - direction * along).magnitude;
				if (along < 0 || miss > c.radius)
					continue;
				float distance = along - (float)Math.Sqrt (c.radius * c.radius - miss * miss);
				if (distance < hitInfo.distance)
					hitInfo = new RaycastHit { collider = c, distance = distance };
			}
			return hitInfo.collider != null;
		}
	}

	public class AudioClip : Object
	{
	}

	/// <summary>A clip sounds for half a second of real time, or until stopped when the source loops.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		internal AudioClip sounding;
		internal double until;

		public void Play ()
		{
			sounding = clip;
			// Sound lasts a fixed half second here, rather than the clip's length as in Unity.
			until = loop ? double.MaxValue : Time.real + 0.5;
		}

		public void PlayOneShot (AudioClip oneShot)
		{
			sounding = oneShot;
			until = Time.real + 0.5;
		}

		public void Stop ()
		{
			sounding = null;
		}

		public void Pause ()
		{
			sounding = null;
		}

		internal bool Sounding { get { return enabled && sounding != null && Time.real < until; } }
	}
}
