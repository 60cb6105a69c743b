// Stand-in for the Unity engine, which can't be had here (not Unity's code): colliders as
// axis-aligned boxes centred on their transforms, the character controller and ray casts.
using System;

namespace UnityEngine {
	public class Collider : Component {
		public Vector3 size = Vector3.one;

		internal bool Holds(Vector3 p) {
			Vector3 d = p - transform.position;
			return Math.Abs(d.x) < size.x / 2 && Math.Abs(d.y) < size.y / 2 && Math.Abs(d.z) < size.z / 2;
		}

		internal bool Overlaps(Collider other) {
			Vector3 d = other.transform.position - transform.position, s = (size + other.size) / 2;
			return Math.Abs(d.x) < s.x && Math.Abs(d.y) < s.y && Math.Abs(d.z) < s.z;
		}
	}

	// The ground is the plane y = 0.
	public class CharacterController : Collider {
		// whether the last Move ended on the ground
		public bool isGrounded { get; private set; }

		public void SimpleMove(Vector3 speed) {
			transform.position += new Vector3(speed.x, 0, speed.z) * Time.deltaTime;
		}

		public void Move(Vector3 motion) {
			Vector3 p = transform.position + motion;
			transform.position = new Vector3(p.x, Math.Max(0, p.y), p.z);
			isGrounded = p.y <= 0;
		}
	}

	public class Collision {
		public readonly Collider collider;
		public Collision(Collider other) { collider = other; }
		public Transform transform { get { return collider.transform; } }
		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public struct RaycastHit {
		public Collider collider;
		public float distance;
		public Vector3 point;
		public Transform transform { get { return collider.transform; } }
	}

	public struct Ray {
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public static class Physics {
		// The nearest box the ray enters within maxDistance; a box holding the origin is not hit.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance) {
			hit = new RaycastHit { distance = float.MaxValue };
			Vector3 d = direction.normalized;
			foreach (Collider c in Engine.Colliders()) {
				if (c.Holds(origin)) continue;
				float near = 0, far = maxDistance;
				for (int i = 0; i < 3 && near <= far; i++) {
					float lo = c.transform.position[i] - c.size[i] / 2, hi = lo + c.size[i];
					if (Math.Abs(d[i]) < 1e-6f) {
						if (origin[i] <= lo || origin[i] >= hi) far = -1;
						continue;
					}
					float t1 = (lo - origin[i]) / d[i], t2 = (hi - origin[i]) / d[i];
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (near <= far && near < hit.distance) {
					hit.collider = c;
					hit.distance = near;
					hit.point = origin + d * near;
				}
			}
			return hit.collider != null;
		}
	}
}
