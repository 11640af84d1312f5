// Stand-in for the Unity engine's physics: plain 2D bodies with gravity, box overlaps that raise
// OnTriggerEnter2D, landing on solid boxes, and a 3D box raycast. No rotation, no friction.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float gravityScale = 1;
		public bool isKinematic;
		/// <summary>Mass 1, applied over one 0.02 s step.</summary>
		public void AddForce(Vector2 force) { velocity += force * Time.fixedDeltaTime; }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public void AddForce(Vector3 force) { velocity += force * Time.fixedDeltaTime; }
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
		public Vector2 offset;

		internal Vector2 Center(Vector3 at)
		{
			Vector3 s = transform.localScale;
			return new Vector2(at.x + offset.x * Math.Abs(s.x), at.y + offset.y * Math.Abs(s.y));
		}
		/// <summary>
		/// Uses the object's own localScale only, whereas Unity sizes colliders by the world scale,
		/// parents included.
		/// </summary>
		internal Vector2 Half => new Vector2(size.x * Math.Abs(transform.localScale.x) / 2, size.y * Math.Abs(transform.localScale.y) / 2);
		internal bool Usable => !destroyed && enabled && gameObject.activeInHierarchy;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1, 1, 1);
		public Vector3 center;
	}

	public static class Physics2D
	{
		internal static readonly HashSet<(BoxCollider2D, BoxCollider2D)> overlaps = new HashSet<(BoxCollider2D, BoxCollider2D)>();

		static List<BoxCollider2D> Boxes()
		{
			var boxes = new List<BoxCollider2D>();
			foreach (var go in World.objects)
				if (go.activeInHierarchy)
					foreach (var c in go.components)
						if (c is BoxCollider2D b && b.enabled) boxes.Add(b);
			return boxes;
		}

		internal static void Step(float dt)
		{
			List<BoxCollider2D> boxes = Boxes();
			foreach (var go in World.objects.ToArray())
			{
				var body = go.GetComponent<Rigidbody2D>();
				if (body == null || body.isKinematic || !go.activeInHierarchy) continue;
				body.velocity.y += -9.81f * body.gravityScale * dt;
				Vector3 from = go.transform.position;
				Vector3 to = from + (Vector3)(body.velocity * dt);
				var own = go.GetComponent<BoxCollider2D>();
				if (body.velocity.y < 0 && own != null && own.Usable && !own.isTrigger)
					Land(own, boxes, from, ref to, body);
				go.transform.position = to;
			}
			Triggers(Boxes());
		}

		/// <summary>A solid box coming down onto another solid box stops on its top.</summary>
		static void Land(BoxCollider2D own, List<BoxCollider2D> boxes, Vector3 from, ref Vector3 to, Rigidbody2D body)
		{
			Vector2 half = own.Half;
			float oldBottom = own.Center(from).y - half.y, newBottom = own.Center(to).y - half.y;
			float x = own.Center(to).x;
			foreach (var other in boxes)
			{
				if (other.isTrigger || other.gameObject == own.gameObject) continue;
				Vector2 c = other.Center(other.transform.position), h = other.Half;
				float top = c.y + h.y;
				if (Math.Abs(x - c.x) < half.x + h.x && oldBottom >= top - 1e-3f && newBottom < top)
				{
					to.y += top - newBottom;
					newBottom = top;
					body.velocity.y = 0;
				}
			}
		}

		static bool Overlap(BoxCollider2D a, BoxCollider2D b)
		{
			Vector2 ca = a.Center(a.transform.position), cb = b.Center(b.transform.position);
			Vector2 ha = a.Half, hb = b.Half;
			return Math.Abs(ca.x - cb.x) < ha.x + hb.x && Math.Abs(ca.y - cb.y) < ha.y + hb.y;
		}

		/// <summary>Pairs with a trigger that start to overlap send OnTriggerEnter2D to both objects.</summary>
		static void Triggers(List<BoxCollider2D> boxes)
		{
			var now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
			var entered = new List<(BoxCollider2D, BoxCollider2D)>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
				{
					BoxCollider2D a = boxes[i], b = boxes[j];
					// Unity sends trigger messages only when one of the two objects has a
					// Rigidbody2D; here any overlapping pair with a trigger does.
					if ((!a.isTrigger && !b.isTrigger) || a.gameObject == b.gameObject || !Overlap(a, b)) continue;
					now.Add((a, b));
					if (!overlaps.Contains((a, b))) entered.Add((a, b));
				}
			overlaps.Clear();
			overlaps.UnionWith(now);
			foreach (var (a, b) in entered)
			{
				Notify(a.gameObject, b);
				Notify(b.gameObject, a);
			}
		}

		static void Notify(GameObject target, BoxCollider2D other)
		{
			if (!target.activeInHierarchy || !other.Usable) return;
			foreach (var c in target.components.ToArray())
				if (c is MonoBehaviour mb && mb.awoken && !mb.destroyed) World.Send(mb, "OnTriggerEnter2D", other);
		}
	}

	public static class Physics
	{
		internal static void Step(float dt)
		{
			foreach (var go in World.objects.ToArray())
			{
				var body = go.GetComponent<Rigidbody>();
				// Velocity only: no gravity is applied to 3D bodies here, whereas a Unity
				// Rigidbody falls by default.
				if (body != null && go.activeInHierarchy) go.transform.position += body.velocity * dt;
			}
		}

		/// <summary>The nearest active 3D box on the ray within the distance.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			float best = float.MaxValue;
			foreach (var go in World.objects)
			{
				if (!go.activeInHierarchy) continue;
				foreach (var c in go.components)
				{
					if (!(c is BoxCollider box) || !box.enabled) continue;
					Vector3 s = box.transform.localScale, p = box.transform.position;
					Vector3 min = p + new Vector3(box.center.x * s.x, box.center.y * s.y, box.center.z * s.z) - new Vector3(Math.Abs(box.size.x * s.x), Math.Abs(box.size.y * s.y), Math.Abs(box.size.z * s.z)) * 0.5f;
					Vector3 max = min + new Vector3(Math.Abs(box.size.x * s.x), Math.Abs(box.size.y * s.y), Math.Abs(box.size.z * s.z));
					if (Hit(ray, min, max, out float d) && d <= maxDistance && d < best)
					{
						best = d;
						hitInfo = new RaycastHit { collider = box };
					}
				}
			}
			return hitInfo.collider != null;
		}

		static bool Hit(Ray ray, Vector3 min, Vector3 max, out float distance)
		{
			float near = 0, far = float.MaxValue;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
			distance = 0;
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1e-8f)
				{
					if (o[i] < lo[i] || o[i] > hi[i]) return false;
					continue;
				}
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
				if (near > far) return false;
			}
			// A ray starting inside a box reports a hit at distance 0, whereas Unity's
			// Physics.Raycast ignores colliders that contain the origin.
			distance = near;
			return true;
		}
	}
}
