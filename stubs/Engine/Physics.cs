// Stand-in for Unity's physics, plainly: box-shaped colliders as world-aligned bounds, a character
// controller that stands on the floor y = 0 and is stopped by solid colliders, rigidbodies under
// gravity, and trigger/collision messages on the first overlap of a moving body with a collider.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Each Physics.Step first moves every non-kinematic rigidbody under gravity, then tests every
	/// live collider on a rigidbody or character controller against every other. A pair that
	/// overlaps now but did not in the previous step gets OnTriggerEnter if either is a trigger,
	/// otherwise OnCollisionEnter. The set of overlapping pairs is then carried into the next step.
	/// </summary>
	public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }
	public enum ForceMode { Force, Impulse }

	public class Collider : Component
	{
		public bool isTrigger;
		public bool enabled = true;
		internal virtual Vector3 localCenter { get { return Vector3.zero; } }
		internal virtual Vector3 localSize { get { return Vector3.one; } }

		// World-aligned bounds of the box turned and scaled with the transform.
		internal void Bounds(Vector3 offset, out Vector3 min, out Vector3 max)
		{
			min = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
			max = -min;
			Vector3 c = localCenter, h = localSize * 0.5f;
			for (int i = 0; i < 8; i++)
			{
				Vector3 p = transform.TransformPoint(c + new Vector3((i & 1) == 0 ? -h.x : h.x, (i & 2) == 0 ? -h.y : h.y, (i & 4) == 0 ? -h.z : h.z)) + offset;
				for (int k = 0; k < 3; k++) { min[k] = Mathf.Min(min[k], p[k]); max[k] = Mathf.Max(max[k], p[k]); }
			}
		}
		internal bool live { get { return enabled && !destroyed && gameObject.activeInHierarchy; } }
		internal bool Overlaps(Collider o, Vector3 offset)
		{
			Bounds(offset, out Vector3 a0, out Vector3 a1);
			o.Bounds(Vector3.zero, out Vector3 b0, out Vector3 b1);
			for (int k = 0; k < 3; k++) if (a1[k] <= b0[k] || b1[k] <= a0[k]) return false;
			return true;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
		internal override Vector3 localCenter { get { return center; } }
		internal override Vector3 localSize { get { return size; } }
	}

	public class Collision
	{
		public Collider collider;
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public Collider collider;
	}

	public class CharacterController : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
		public float height = 2f;
		public CollisionFlags collisionFlags;
		public bool isGrounded { get { return (collisionFlags & CollisionFlags.Below) != 0; } }
		internal override Vector3 localCenter { get { return center; } }
		internal override Vector3 localSize { get { return new Vector3(radius * 2, height, radius * 2); } }

		public CollisionFlags Move(Vector3 motion)
		{
			collisionFlags = CollisionFlags.None;
			Vector3 flat = new Vector3(motion.x, 0, motion.z);
			if (flat.sqrMagnitude > 0)
				foreach (Collider c in Physics.Colliders())
					if (c != this && !c.isTrigger && !c.transform.IsChildOf(transform) && !Overlaps(c, Vector3.zero) && Overlaps(c, flat))
					{
						collisionFlags |= CollisionFlags.Sides;
						// Unity's CharacterController slides along what it hits, but this stub
						// drops the whole horizontal motion on any blocking collider.
						flat = Vector3.zero;
						break;
					}
			Vector3 pos = transform.position + flat + new Vector3(0, motion.y, 0);
			float bottom = pos.y + center.y - height / 2;
			if (bottom <= 0 && motion.y <= 0)
			{
				pos.y -= bottom;
				collisionFlags |= CollisionFlags.Below;
			}
			transform.position = pos;
			return collisionFlags;
		}
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public bool useGravity = true;
		public Vector3 velocity;
		// A body of unit mass: an impulse changes the velocity at once, a force over a fixed step.
		public void AddForce(Vector3 force) { AddForce(force, ForceMode.Force); }
		public void AddForce(Vector3 force, ForceMode mode) { velocity += mode == ForceMode.Impulse ? force : force * Time.fixedDeltaTime; }
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		internal static List<Collider> Colliders()
		{
			var list = new List<Collider>();
			foreach (var go in Runtime.objects)
				foreach (var c in go.components)
					if (c is Collider col && col.live) list.Add(col);
			return list;
		}

		internal static void Step()
		{
			var colliders = Colliders();
			var now = new HashSet<(Collider, Collider)>();
			foreach (var go in Runtime.objects.ToArray())
			{
				var rb = go.GetComponent<Rigidbody>();
				if (rb != null && !rb.isKinematic && go.activeInHierarchy)
				{
					if (rb.useGravity) rb.velocity += gravity * Time.fixedDeltaTime;
					go.transform.position += rb.velocity * Time.fixedDeltaTime;
				}
			}
			foreach (Collider a in colliders)
			{
				if (!(a is CharacterController) && a.GetComponent<Rigidbody>() == null) continue;
				foreach (Collider b in colliders)
				{
					if (a == b || b.transform.IsChildOf(a.transform) || a.transform.IsChildOf(b.transform)) continue;
					var key = a.GetHashCode() < b.GetHashCode() ? (a, b) : (b, a);
					if (now.Contains(key) || !a.Overlaps(b, Vector3.zero)) continue;
					now.Add(key);
					if (touching.Contains(key)) continue;
					if (a.isTrigger || b.isTrigger) { Tell(a, "OnTriggerEnter", b); Tell(b, "OnTriggerEnter", a); }
					else { Tell(a, "OnCollisionEnter", new Collision { collider = b }); Tell(b, "OnCollisionEnter", new Collision { collider = a }); }
				}
			}
			// Only the Enter messages exist in this stub: OnTriggerStay, OnTriggerExit,
			// OnCollisionStay and OnCollisionExit are never sent, unlike Unity.
			touching.Clear();
			touching.UnionWith(now);
		}

		static void Tell(Collider c, string message, object arg)
		{
			if (!c.live) return;
			foreach (var comp in c.gameObject.components.ToArray())
				if (comp is MonoBehaviour mb && mb.live) mb.Send(message, arg);
		}
	}

}
