// Stand-in for the Unity engine, not the engine itself: a physics step with no gravity and no
// collisions. Bodies move where MovePosition puts them, rays hit spheres, and triggers report
// the spheres that overlap them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum RigidbodyConstraints { None, FreezeAll }

	public class Rigidbody : Component
	{
		public RigidbodyConstraints constraints;
		public bool useGravity = true;
		internal Vector3? move;

		public Vector3 position { get { return transform.position; } }

		/// <summary>
		/// Moves the body at the frame's physics step; the last call in a frame wins.
		/// </summary>
		public void MovePosition(Vector3 position)
		{
			move = position;
		}
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
	}

	public class Terrain : Component
	{
		public static Terrain activeTerrain { get; internal set; }
		public float height;

		/// <summary>
		/// The terrain is flat: its height is the same everywhere.
		/// </summary>
		public float SampleHeight(Vector3 worldPosition)
		{
			return height;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point, normal;
	}

	public static class Physics
	{
		internal static HashSet<Tuple<SphereCollider, SphereCollider>> touching = new HashSet<Tuple<SphereCollider, SphereCollider>>();

		/// <summary>
		/// The nearest sphere along the ray, skipping spheres that hold its origin.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float nearest = float.MaxValue;
			Vector3 d = direction * (1 / Vector3.Distance(direction, new Vector3()));
			foreach (SphereCollider sphere in Engine.All<SphereCollider>())
			{
				Vector3 oc = origin - sphere.transform.position;
				float b = Vector3.Dot(oc, d);
				float c = Vector3.Dot(oc, oc) - sphere.radius * sphere.radius;
				if (c <= 0 || b * b - c < 0)
					continue;
				float t = -b - (float)Math.Sqrt(b * b - c);
				if (t < 0 || t >= nearest)
					continue;
				nearest = t;
				hitInfo.collider = sphere;
				hitInfo.point = origin + d * t;
				hitInfo.normal = (hitInfo.point - sphere.transform.position) * (1 / sphere.radius);
			}
			return hitInfo.collider != null;
		}

		/// <summary>
		/// Moves the bodies, then sends OnTriggerEnter and OnTriggerExit to both objects of each
		/// trigger overlap that begins or ends.
		/// </summary>
		internal static void Step()
		{
			foreach (Rigidbody body in Engine.All<Rigidbody>())
			{
				if (body.move != null && body.constraints != RigidbodyConstraints.FreezeAll)
					body.transform.position = body.move.Value;
				body.move = null;
			}
			List<SphereCollider> spheres = Engine.All<SphereCollider>();
			HashSet<Tuple<SphereCollider, SphereCollider>> now = new HashSet<Tuple<SphereCollider, SphereCollider>>();
			foreach (SphereCollider trigger in spheres)
				foreach (SphereCollider other in spheres)
					if (trigger.isTrigger && other.gameObject != trigger.gameObject
						&& Vector3.Distance(trigger.transform.position, other.transform.position) < trigger.radius + other.radius)
						now.Add(Tuple.Create(trigger, other));
			foreach (Tuple<SphereCollider, SphereCollider> pair in now)
				if (!touching.Contains(pair))
					Tell(pair, "OnTriggerEnter");
			foreach (Tuple<SphereCollider, SphereCollider> pair in touching)
				if (!now.Contains(pair))
					Tell(pair, "OnTriggerExit");
			touching = now;
		}

		static void Tell(Tuple<SphereCollider, SphereCollider> pair, string message)
		{
			Tell(pair.Item1.gameObject, message, pair.Item2);
			Tell(pair.Item2.gameObject, message, pair.Item1);
		}

		static void Tell(GameObject go, string message, Collider other)
		{
			foreach (Component component in go.components.ToArray())
				if (component is MonoBehaviour)
					Engine.Send((MonoBehaviour)component, message, other);
		}
	}
}
