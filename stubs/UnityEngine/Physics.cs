// Stand-in for the engine: plain physics, no solver. Bodies move by their forces and drag, stay
// above the ground plane y = 0 and are gripped by it sideways; triggers report when they start to
// overlap; rays find boxes.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public float mass = 1;
		public float drag;
		public float angularDrag = 0.05f;
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public Vector3 centerOfMass;
		Vector3 force, torque;

		public void AddForce(Vector3 f) { force += f; }
		public void AddTorque(Vector3 t) { torque += t; }

		// How fast the ground takes away a body's sideways speed, as a wheel's friction does.
		const float Grip = 4;

		internal void Step(float dt)
		{
			velocity += force / mass * dt;
			velocity *= Math.Max(0, 1 - drag * dt);
			if (transform.position.y <= 0.01f)
			{
				Vector3 side = transform.right;
				velocity -= side * Vector3.Dot(velocity, side) * Math.Min(1, Grip * dt);
			}
			angularVelocity += torque / mass * dt;
			angularVelocity *= Math.Max(0, 1 - angularDrag * dt);
			force = torque = Vector3.zero;
			Vector3 p = transform.position + velocity * dt;
			if (p.y < 0)
			{
				p.y = 0;
				if (velocity.y < 0) velocity.y = 0;
			}
			transform.position = p;
			transform.rotation = Quaternion.Euler(angularVelocity * dt * Mathf.Rad2Deg) * transform.rotation;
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
				Rigidbody body = null;
				for (Transform t = transform; t != null && body == null; t = t.parent) body = t.GetComponent<Rigidbody>();
				return body;
			}
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;

		// Where the box was when the colliders were gathered this frame, and how far it reaches.
		internal Vector3 near;
		internal float reach;

		internal Vector3 Center { get { return transform.TransformPoint(center); } }
		internal Vector3 HalfSize { get { return Vector3.Scale(size, transform.lossyScale) / 2; } }
	}

	public class Collider2D : Component
	{
		public bool enabled = true;
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public static class Physics
	{
		static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();

		internal static void Reset() { touching.Clear(); collidersFrame = -1; }

		// Room for a box that moved since the colliders were gathered.
		const float Slack = 5;
		static List<BoxCollider> colliders;
		static int collidersFrame = -1;

		// The enabled box colliders of the scene, gathered once a frame.
		static List<BoxCollider> Colliders()
		{
			if (collidersFrame == EngineLoop.frameCount) return colliders;
			collidersFrame = EngineLoop.frameCount;
			List<BoxCollider> all = colliders = new List<BoxCollider>();
			foreach (GameObject go in EngineLoop.objects)
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is BoxCollider && ((BoxCollider)c).enabled)
						{
							BoxCollider box = (BoxCollider)c;
							box.near = box.Center;
							box.reach = box.HalfSize.magnitude + Slack;
							all.Add(box);
						}
			return all;
		}

		internal static void Step(float dt)
		{
			foreach (GameObject go in EngineLoop.objects.ToArray())
				if (go.activeInHierarchy && go.rigidbody != null) go.rigidbody.Step(dt);

			// Only a collider that moves with a rigidbody can start to touch another.
			List<BoxCollider> all = Colliders();
			Dictionary<BoxCollider, Rigidbody> bodies = new Dictionary<BoxCollider, Rigidbody>();
			foreach (BoxCollider c in all) if (c.attachedRigidbody != null) bodies[c] = c.attachedRigidbody;
			List<BoxCollider> moving = new List<BoxCollider>(bodies.Keys);
			HashSet<(BoxCollider, BoxCollider)> now = new HashSet<(BoxCollider, BoxCollider)>();
			List<(BoxCollider, BoxCollider)> entered = new List<(BoxCollider, BoxCollider)>();
			for (int i = 0; i < moving.Count; i++)
				foreach (BoxCollider b in all)
				{
					BoxCollider a = moving[i];
					if (!b.enabled) continue;
					Rigidbody bodyB;
					bodies.TryGetValue(b, out bodyB);
					if (a == b || !(a.isTrigger || b.isTrigger) || bodyB == bodies[a]) continue;
					if (bodyB != null && moving.IndexOf(b) < i) continue;
					if (!Overlap(a, b)) continue;
					now.Add((a, b));
					if (!touching.Contains((a, b))) entered.Add((a, b));
				}
			touching = now;
			foreach ((BoxCollider a, BoxCollider b) in entered)
			{
				Enter(a, b);
				Enter(b, a);
			}
		}

		// OnTriggerEnter goes to the collider's own object and to its rigidbody's object.
		static void Enter(BoxCollider self, BoxCollider other)
		{
			Send(self.gameObject, other);
			Rigidbody body = self.attachedRigidbody;
			if (body != null && body.gameObject != self.gameObject) Send(body.gameObject, other);
		}

		static void Send(GameObject go, Collider other)
		{
			if (go.destroyed || !go.activeInHierarchy) return;
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour) EngineLoop.Call((MonoBehaviour)c, "OnTriggerEnter", other);
		}

		// Boxes turn about y only: their footprints are tested on the ground's two axes, and their
		// heights apart.
		static bool Overlap(BoxCollider a, BoxCollider b)
		{
			if ((a.near - b.near).magnitude > a.reach + b.reach) return false;
			Vector3 ca = a.Center, cb = b.Center, ha = a.HalfSize, hb = b.HalfSize;
			if (Math.Abs(ca.y - cb.y) > ha.y + hb.y) return false;
			Vector3[] axes = { Flat(a.transform.right), Flat(a.transform.forward), Flat(b.transform.right), Flat(b.transform.forward) };
			foreach (Vector3 axis in axes)
			{
				float ra = Reach(a, ha, axis), rb = Reach(b, hb, axis);
				if (Math.Abs(Vector3.Dot(cb - ca, axis)) > ra + rb) return false;
			}
			return true;
		}

		static Vector3 Flat(Vector3 v) { return new Vector3(v.x, 0, v.z).normalized; }

		static float Reach(BoxCollider box, Vector3 half, Vector3 axis)
		{
			return Math.Abs(Vector3.Dot(Flat(box.transform.right), axis)) * half.x
				+ Math.Abs(Vector3.Dot(Flat(box.transform.forward), axis)) * half.z;
		}

		// The nearest enabled collider along the ray, leaving out any that holds the origin.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance)
		{
			hit = new RaycastHit();
			float best = distance;
			foreach (BoxCollider box in Colliders())
			{
				if (!box.enabled || (box.near - origin).magnitude > best + box.reach) continue;
				Quaternion inverse = Quaternion.Inverse(box.transform.rotation);
				Vector3 o = inverse * (origin - box.Center), d = inverse * direction.normalized, h = box.HalfSize;
				if (Math.Abs(o.x) <= h.x && Math.Abs(o.y) <= h.y && Math.Abs(o.z) <= h.z) continue;
				float near = 0, far = best;
				if (!Slab(o.x, d.x, h.x, ref near, ref far) || !Slab(o.y, d.y, h.y, ref near, ref far) || !Slab(o.z, d.z, h.z, ref near, ref far))
					continue;
				best = near;
				hit.collider = box;
			}
			return hit.collider != null;
		}

		static bool Slab(float o, float d, float h, ref float near, ref float far)
		{
			if (Math.Abs(d) < 1e-8f) return Math.Abs(o) <= h;
			float t1 = (-h - o) / d, t2 = (h - o) / d;
			if (t1 > t2) { float t = t1; t1 = t2; t2 = t; }
			near = Math.Max(near, t1);
			far = Math.Min(far, t2);
			return near <= far;
		}
	}
}
