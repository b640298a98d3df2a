// A plain stand-in for the Unity engine's physics, and said so: wheels drive a body along its
// forward, bodies move by their velocity, and axis-aligned boxes (rotation left out) meet. No gravity,
// no push-back.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 centerOfMass;
		public float mass = 1;
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3 (1, 1, 1);
	}

	/// <summary>
	/// Drives its body; takes no part in overlaps.
	/// </summary>
	public class WheelCollider : Collider
	{
		/// <summary>
		/// rpm is a settable field here, while Unity's WheelCollider.rpm is read-only.
		/// </summary>
		public float motorTorque, brakeTorque, steerAngle, rpm;
		public float radius = 0.5f;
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
	}

	public static class Physics
	{
		static HashSet<(Collider, Collider)> ignored = new HashSet<(Collider, Collider)> ();
		static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)> ();

		public static void IgnoreCollision (Collider collider1, Collider collider2)
		{
			ignored.Add ((collider1, collider2));
			ignored.Add ((collider2, collider1));
		}

		/// <summary>
		/// The nearest box that the ray enters within the distance.
		/// </summary>
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit ();
			Vector3 d = direction / direction.magnitude;
			float best = float.MaxValue;
			foreach (BoxCollider box in Boxes ()) {
				// The half size leaves out the transform's scale, which Unity applies to
				// colliders.
				Vector3 c = box.transform.position + box.center, h = box.size / 2;
				float near = float.MinValue, far = float.MaxValue;
				float[] o = { origin.x, origin.y, origin.z }, dir = { d.x, d.y, d.z }, lo = { c.x - h.x, c.y - h.y, c.z - h.z }, hi = { c.x + h.x, c.y + h.y, c.z + h.z };
				for (int i = 0; i < 3; i++) {
					if (Math.Abs (dir [i]) < 1e-9f) {
						if (o [i] < lo [i] || o [i] > hi [i])
							far = float.MinValue;
						continue;
					}
					float t1 = (lo [i] - o [i]) / dir [i], t2 = (hi [i] - o [i]) / dir [i];
					near = Math.Max (near, Math.Min (t1, t2));
					far = Math.Min (far, Math.Max (t1, t2));
				}
				if (near >= 0 && near <= far && near <= maxDistance && near < best) {
					best = near;
					hitInfo.point = origin + d * near;
				}
			}
			return best != float.MaxValue;
		}

		static List<BoxCollider> Boxes ()
		{
			List<BoxCollider> boxes = new List<BoxCollider> ();
			foreach (GameObject g in Engine.scene)
				foreach (Component c in g.components)
					if (c is BoxCollider)
						boxes.Add ((BoxCollider)c);
			return boxes;
		}

		/// <summary>
		/// Wheels drive their bodies, bodies move, then trigger and collision messages go out.
		/// </summary>
		internal static void Step ()
		{
			float dt = Time.deltaTime;
			foreach (GameObject g in Engine.scene.ToArray ()) {
				Rigidbody body = g.GetComponent<Rigidbody> ();
				if (body == null)
					continue;
				List<WheelCollider> wheels = new List<WheelCollider> ();
				Wheels (g.transform, wheels);
				if (wheels.Count > 0)
					Drive (body, wheels, dt);
				g.transform.position = g.transform.position + body.velocity * dt;
			}
			List<BoxCollider> boxes = Boxes ();
			HashSet<(BoxCollider, BoxCollider)> now = new HashSet<(BoxCollider, BoxCollider)> ();
			List<(BoxCollider, BoxCollider, bool)> messages = new List<(BoxCollider, BoxCollider, bool)> ();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++) {
					BoxCollider a = boxes [i], b = boxes [j];
					if (!Counts (a, b) || !Overlap (a, b))
						continue;
					now.Add ((a, b));
					if (!touching.Contains ((a, b)))
						messages.Add ((a, b, true));
				}
			foreach ((BoxCollider, BoxCollider) pair in touching)
				if (!now.Contains (pair) && pair.Item1.gameObject.inScene && pair.Item2.gameObject.inScene)
					messages.Add ((pair.Item1, pair.Item2, false));
			touching = now;
			foreach ((BoxCollider a, BoxCollider b, bool enter) in messages)
				if (a.isTrigger || b.isTrigger) {
					string message = enter ? "OnTriggerEnter" : "OnTriggerExit";
					Engine.Send (a.gameObject, message, b);
					Engine.Send (b.gameObject, message, a);
				} else if (enter) {
					Engine.Send (a.gameObject, "OnCollisionEnter", new Collision { collider = b });
					Engine.Send (b.gameObject, "OnCollisionEnter", new Collision { collider = a });
				}
		}

		static void Wheels (Transform t, List<WheelCollider> wheels)
		{
			foreach (Component c in t.gameObject.components)
				if (c is WheelCollider)
					wheels.Add ((WheelCollider)c);
			foreach (Transform child in t.children)
				Wheels (child, wheels);
		}

		/// <summary>
		/// Forward speed grows by the motor torque less the brakes against the motion, over mass times
		/// wheel radius; brakes never turn the body round.
		/// </summary>
		static void Drive (Rigidbody body, List<WheelCollider> wheels, float dt)
		{
			Vector3 forward = body.transform.forward;
			float speed = Vector3.Dot (body.velocity, forward), motor = 0, brake = 0, radius = wheels [0].radius;
			foreach (WheelCollider w in wheels) {
				motor += w.motorTorque;
				brake += w.brakeTorque;
			}
			float direction = speed > 0 ? 1 : speed < 0 ? -1 : Math.Sign (motor);
			float next = speed + (motor - brake * direction) / (body.mass * radius) * dt;
			if (next * direction < 0 || direction == 0)
				next = 0;
			body.velocity = forward * next;
			foreach (WheelCollider w in wheels)
				w.rpm = next / (2 * (float)Math.PI * w.radius) * 60;
		}

		/// <summary>
		/// As in Unity, a pair counts only with a Rigidbody on one side, and never within one object tree.
		/// </summary>
		static bool Counts (BoxCollider a, BoxCollider b)
		{
			return Root (a.transform) != Root (b.transform) && (HasBody (a.transform) || HasBody (b.transform)) && !ignored.Contains ((a, b));
		}

		static Transform Root (Transform t)
		{
			return t.parent == null ? t : Root (t.parent);
		}

		static bool HasBody (Transform t)
		{
			return t != null && (t.GetComponent<Rigidbody> () != null || HasBody (t.parent));
		}

		static bool Overlap (BoxCollider a, BoxCollider b)
		{
			Vector3 d = (a.transform.position + a.center) - (b.transform.position + b.center), s = (a.size + b.size) / 2;
			return Math.Abs (d.x) < s.x && Math.Abs (d.y) < s.y && Math.Abs (d.z) < s.z;
		}
	}
}
