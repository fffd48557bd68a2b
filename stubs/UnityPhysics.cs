// Stand-in for Unity's physics (UnityEngine): bodies, axis-aligned box colliders, trigger and
// collision messages, a flat floor at y = 0 and raycasts. Plain arithmetic, no physics engine.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum ForceMode { Force, Impulse }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float drag;
		public bool isKinematic;
		public bool useGravity = true;
		public bool freezeRotation;

		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
		{
			velocity += mode == ForceMode.Impulse ? force : force * Time.fixedDeltaTime;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;

		public Rigidbody attachedRigidbody
		{
			get
			{
				for (var t = transform; t != null; t = t.parent)
					if (t.GetComponent<Rigidbody>() is Rigidbody body) return body;
				return null;
			}
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);
		/// <summary>
		/// The box ignores the object's turn, unlike Unity, where a box collider rotates with its
		/// transform.
		/// </summary>
		internal Vector3 Min { get { return transform.position + center - size / 2f; } }
		internal Vector3 Max { get { return transform.position + center + size / 2f; } }

		internal bool Overlaps(BoxCollider other)
		{
			for (int i = 0; i < 3; i++)
				if (Min[i] > other.Max[i] || other.Min[i] > Max[i]) return false;
			return true;
		}
	}

	public class Collision { public GameObject gameObject; }

	public static class Physics
	{
		public const float Gravity = 9.81f;
		internal static readonly HashSet<(BoxCollider, BoxCollider)> Touching = new HashSet<(BoxCollider, BoxCollider)>();

		static BoxCollider[] Colliders()
		{
			return Engine.Objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<BoxCollider>()).Where(c => c.enabled).ToArray();
		}

		/// <summary>Hits the floor and the solid boxes that do not hold the origin.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance, LayerMask layerMask)
		{
			direction = direction.normalized;
			// The layerMask is not used, and a floor at y = 0 is hit though no collider is there;
			// Unity tests only colliders in the mask.
			if (direction.y < 0f && origin.y >= 0f && origin.y / -direction.y <= maxDistance) return true;
			foreach (var box in Colliders().Where(c => !c.isTrigger))
			{
				Vector3 min = box.Min, max = box.Max;
				float near = 0f, far = maxDistance;
				for (int i = 0; i < 3 && near <= far; i++)
				{
					if (Math.Abs(direction[i]) < 1e-6f)
					{
						if (origin[i] < min[i] || origin[i] > max[i]) far = -1f;
						continue;
					}
					float t1 = (min[i] - origin[i]) / direction[i], t2 = (max[i] - origin[i]) / direction[i];
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (near <= far && near > 0f) return true;
			}
			return false;
		}

		/// <summary>One fixed step: moves the bodies, then sends the trigger and collision messages.</summary>
		internal static void Step(float dt)
		{
			foreach (var body in Engine.Objects.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Rigidbody>()).Where(b => b != null && !b.isKinematic).ToArray())
			{
				if (body.useGravity) body.velocity.y -= Gravity * dt;
				body.velocity *= Math.Max(0f, 1f - body.drag * dt);
				body.transform.position += body.velocity * dt;
				var solid = body.gameObject.components.OfType<BoxCollider>().Where(c => c.enabled && !c.isTrigger).ToArray();
				float bottom = solid.Length == 0 ? body.transform.position.y : solid.Min(c => c.Min.y);
				if (bottom < 0f)
				{
					body.transform.position += new Vector3(0, -bottom, 0);
					body.velocity.y = Math.Max(0f, body.velocity.y);
				}
			}
			var colliders = Colliders();
			var bodies = colliders.Select(c => c.attachedRigidbody).ToArray();
			var touching = new HashSet<(BoxCollider, BoxCollider)>();
			for (int i = 0; i < colliders.Length; i++)
				for (int j = i + 1; j < colliders.Length; j++)
				{
					BoxCollider a = colliders[i], b = colliders[j];
					if ((bodies[i] == null && bodies[j] == null) || bodies[i] == bodies[j] || !a.Overlaps(b)) continue;
					if (a.isTrigger || b.isTrigger)
					{
						string message = Touching.Contains((a, b)) ? "OnTriggerStay" : "OnTriggerEnter";
						touching.Add((a, b));
						a.gameObject.SendMessage(message, b);
						b.gameObject.SendMessage(message, a);
					}
					else
					{
						// Solid boxes pass through each other and only OnCollisionStay is sent,
						// where Unity pushes them apart and also sends OnCollisionEnter and
						// OnCollisionExit.
						a.gameObject.SendMessage("OnCollisionStay", new Collision { gameObject = b.gameObject });
						b.gameObject.SendMessage("OnCollisionStay", new Collision { gameObject = a.gameObject });
					}
				}
			foreach (var (a, b) in Touching.Where(p => !touching.Contains(p)))
			{
				a.gameObject.SendMessage("OnTriggerExit", b);
				b.gameObject.SendMessage("OnTriggerExit", a);
			}
			Touching.Clear();
			Touching.UnionWith(touching);
		}
	}
}
