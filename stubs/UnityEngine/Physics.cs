// Stand-in for the Unity engine: 2D bodies and circle colliders. Bodies move by their velocity,
// and circles that overlap touch; nothing is pushed apart.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public bool isKinematic;
	}

	public class Collider2D : Behaviour {
		public bool isTrigger;
	}

	public class CircleCollider2D : Collider2D {
		public float radius = 0.5f;
	}

	public class Collision2D {
		public Collision2D(Collider2D other) {
			collider = other;
		}

		public Collider2D collider { get; }
		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public static class Physics2D {
		private static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
		private static readonly HashSet<(Collider2D, Collider2D)> ignored = new HashSet<(Collider2D, Collider2D)>();

		//The pair never touches again.
		public static void IgnoreCollision(Collider2D collider1, Collider2D collider2) {
			ignored.Add((collider1, collider2));
			ignored.Add((collider2, collider1));
		}

		internal static void Reset() {
			touching.Clear();
			ignored.Clear();
		}

		internal static void Step() {
			foreach(Rigidbody2D body in EngineHost.All<Rigidbody2D>().Where(b => !b.isKinematic)) {
				body.transform.position += new Vector3(body.velocity.x * EngineHost.frameTime, body.velocity.y * EngineHost.frameTime, 0);
			}

			List<CircleCollider2D> colliders = EngineHost.All<CircleCollider2D>().Where(c => c.enabled).ToList();
			HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
			for(int i = 0; i < colliders.Count; i++) {
				for(int j = i + 1; j < colliders.Count; j++) {
					if(Touch(colliders[i], colliders[j])) {
						now.Add((colliders[i], colliders[j]));
					}
				}
			}
			HashSet<(Collider2D, Collider2D)> before = touching;
			touching = now;
			//A pair with a removed object is dropped without Exit.
			foreach((Collider2D a, Collider2D b) in before.Where(p => !now.Contains(p) && EngineHost.objects.Contains(p.Item1.gameObject) && EngineHost.objects.Contains(p.Item2.gameObject))) {
				Contact(a, b, "Exit");
			}
			foreach((Collider2D a, Collider2D b) in now.Where(p => !before.Contains(p))) {
				Contact(a, b, "Enter");
			}
		}

		private static bool Touch(CircleCollider2D a, CircleCollider2D b) {
			Rigidbody2D body = Body(a.transform);
			if((body != null && body == Body(b.transform)) || ignored.Contains((a, b))) {
				return false;
			}
			Vector3 d = a.transform.position - b.transform.position;
			return d.x * d.x + d.y * d.y < (a.radius + b.radius) * (a.radius + b.radius);
		}

		//The colliders of an object with a Rigidbody2D and its children are one body.
		private static Rigidbody2D Body(Transform t) {
			return t == null ? null : t.GetComponent<Rigidbody2D>() ?? Body(t.parent);
		}

		private static void Contact(Collider2D a, Collider2D b, string phase) {
			if(a.isTrigger || b.isTrigger) {
				EngineHost.SendAll(a.gameObject, "OnTrigger" + phase + "2D", b);
				EngineHost.SendAll(b.gameObject, "OnTrigger" + phase + "2D", a);
			} else {
				EngineHost.SendAll(a.gameObject, "OnCollision" + phase + "2D", new Collision2D(b));
				EngineHost.SendAll(b.gameObject, "OnCollision" + phase + "2D", new Collision2D(a));
			}
		}
	}
}
