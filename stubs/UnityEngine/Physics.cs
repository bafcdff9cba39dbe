// Stands in for the game engine's physics: box colliders, rays, trigger contacts and rigid bodies
// moved by their velocity.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction.normalized;
		}
	}

	public struct RaycastHit
	{
		public float distance;
		public Vector3 point;
		public Collider collider;
	}

	// A box at its transform's world position, as big as its world scale.
	public class Collider : Component
	{
		public bool isTrigger;

		internal Vector3 min { get { return transform.position - Abs(transform.lossyScale) / 2; } }
		internal Vector3 max { get { return transform.position + Abs(transform.lossyScale) / 2; } }

		static Vector3 Abs(Vector3 v) { return new Vector3(Math.Abs(v.x), Math.Abs(v.y), Math.Abs(v.z)); }

		internal bool Overlaps(Collider other)
		{
			Vector3 a = min, b = max, c = other.min, d = other.max;
			return a.x <= d.x && c.x <= b.x && a.y <= d.y && c.y <= b.y && a.z <= d.z && c.z <= b.z;
		}
	}

	public class Rigidbody : Component
	{
		public float mass = 1;
		public Vector3 velocity;
		// Radians per second about each world axis.
		public Vector3 angularVelocity;
		public bool useGravity = true;

		// Forces act as impulses.
		public void AddForce(Vector3 force) { velocity += force / mass; }
		public void AddTorque(Vector3 torque) { angularVelocity += torque / mass; }

		// An impulse away from the explosion (its centre lowered by upwardsModifier), weaker with
		// distance, none beyond radius.
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
		{
			Vector3 away = transform.position - (explosionPosition - Vector3.up * upwardsModifier);
			float distance = Vector3.Distance(transform.position, explosionPosition);
			if (distance > explosionRadius)
				return;
			AddForce(away.normalized * explosionForce * (1 - distance / explosionRadius));
		}
	}

	public static class Physics
	{
		static HashSet<KeyValuePair<Collider, Collider>> touching = new HashSet<KeyValuePair<Collider, Collider>>();

		// The nearest box the ray enters (not one it starts inside).
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float nearest = float.PositiveInfinity;
			foreach (Collider c in Object.Active<Collider>()) {
				float enter;
				if (Enters(ray, c.min, c.max, out enter) && enter < nearest) {
					nearest = enter;
					hitInfo.distance = enter;
					hitInfo.point = ray.origin + ray.direction * enter;
					hitInfo.collider = c;
				}
			}
			return (object)hitInfo.collider != null;
		}

		// Slab test: the distance at which the ray enters the box, if it does ahead of its origin.
		static bool Enters(Ray ray, Vector3 min, Vector3 max, out float enter)
		{
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z };
			float[] d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] lo = { min.x, min.y, min.z };
			float[] hi = { max.x, max.y, max.z };
			for (int i = 0; i < 3; i++) {
				if (d[i] == 0) {
					if (o[i] < lo[i] || o[i] > hi[i]) {
						enter = 0;
						return false;
					}
					continue;
				}
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			enter = near;
			return near > 0 && near <= far;
		}

		// The boxes that reach into the sphere.
		public static Collider[] OverlapSphere(Vector3 position, float radius)
		{
			var found = new List<Collider>();
			foreach (Collider c in Object.Active<Collider>()) {
				Vector3 min = c.min, max = c.max;
				var closest = new Vector3(Mathf.Clamp(position.x, min.x, max.x), Mathf.Clamp(position.y, min.y, max.y), Mathf.Clamp(position.z, min.z, max.z));
				if (Vector3.Distance(closest, position) <= radius)
					found.Add(c);
			}
			return found.ToArray();
		}

		// OnTriggerEnter on both objects in the frame a collider starts to overlap a trigger.
		internal static void TriggerContacts()
		{
			var now = new HashSet<KeyValuePair<Collider, Collider>>();
			List<Collider> colliders = Object.Active<Collider>();
			for (int i = 0; i < colliders.Count; i++) {
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider a = colliders[i], b = colliders[j];
					if (a.gameObject == b.gameObject || !(a.isTrigger || b.isTrigger) || !a.Overlaps(b))
						continue;
					var pair = new KeyValuePair<Collider, Collider>(a, b);
					now.Add(pair);
					if (touching.Contains(pair))
						continue;
					PlayerLoop.SendTriggerEnter(a.gameObject, b);
					PlayerLoop.SendTriggerEnter(b.gameObject, a);
				}
			}
			touching = now;
		}

		// Bodies move by their velocity and turn by their angular velocity; gravity pulls those
		// that use it.
		internal static void MoveBodies()
		{
			foreach (Rigidbody body in Object.Active<Rigidbody>()) {
				if (body.useGravity)
					body.velocity += new Vector3(0, -9.81f, 0) * Time.deltaTime;
				body.transform.position += body.velocity * Time.deltaTime;
				Vector3 turn = body.angularVelocity * Time.deltaTime * Mathf.Rad2Deg;
				body.transform.rotation = Quaternion.Euler(turn.x, turn.y, turn.z) * body.transform.rotation;
			}
		}
	}
}
