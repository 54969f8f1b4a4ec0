// Stand-in for the Unity engine's physics: spheres as the one collider shape, bodies that move by
// their velocity each frame, rays, and the enter events of colliders that come to overlap.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;

		// Mass 1 over one 0.02 s physics step.
		public void AddForce(Vector3 force) { velocity = velocity + force * 0.02f; }
	}

	public class Collision
	{
		public Collision(GameObject other) { gameObject = other; }
		public GameObject gameObject { get; private set; }
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
		public Collider collider;
		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics
	{
		static HashSet<(SphereCollider, SphereCollider)> touching = new HashSet<(SphereCollider, SphereCollider)>();

		static List<T> Live<T>() where T : Component
		{
			return Host.objects.Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<T>()).ToList();
		}

		// The nearest non-trigger collider that the ray enters within maxDistance.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			Vector3 ray = direction.normalized;
			foreach (SphereCollider sphere in Live<SphereCollider>())
			{
				Vector3 fromCentre = origin - sphere.transform.position;
				float along = Vector3.Dot(fromCentre, ray);
				float outside = fromCentre.sqrMagnitude - sphere.radius * sphere.radius;
				float discriminant = along * along - outside;
				// Triggers are skipped here; by default the engine's raycasts hit triggers too.
				if (sphere.isTrigger || outside <= 0 || discriminant < 0) continue;
				float distance = -along - (float)Math.Sqrt(discriminant);
				if (distance < 0 || distance > maxDistance || (hitInfo.collider != null && distance >= hitInfo.distance)) continue;
				hitInfo = new RaycastHit { point = origin + ray * distance, distance = distance, collider = sphere };
			}
			return hitInfo.collider != null;
		}

		internal static void Step()
		{
			// No gravity acts here; an engine Rigidbody falls under gravity by default.
			foreach (Rigidbody body in Live<Rigidbody>()) body.transform.position += body.velocity * Time.deltaTime;
			List<SphereCollider> spheres = Live<SphereCollider>();
			HashSet<(SphereCollider, SphereCollider)> now = new HashSet<(SphereCollider, SphereCollider)>();
			for (int i = 0; i < spheres.Count; i++)
				for (int j = i + 1; j < spheres.Count; j++)
				{
					SphereCollider a = spheres[i], b = spheres[j];
					if (Vector3.Distance(a.transform.position, b.transform.position) >= a.radius + b.radius) continue;
					now.Add((a, b));
					if (touching.Contains((a, b))) continue;
					// Any two spheres raise the events here; the engine needs a Rigidbody on at
					// least one of them.
					bool trigger = a.isTrigger || b.isTrigger;
					Host.SendAll(a.gameObject, trigger ? "OnTriggerEnter" : "OnCollisionEnter", trigger ? b : new Collision(b.gameObject));
					Host.SendAll(b.gameObject, trigger ? "OnTriggerEnter" : "OnCollisionEnter", trigger ? a : new Collision(a.gameObject));
				}
			touching = now;
		}

		internal static void Reset() { touching.Clear(); }
	}
}
