// Plain stand-in for the Unity engine's vectors, input, camera, colliders and bodies: the engine does not run here.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }
		public static Vector3 down { get { return new Vector3 (0, -1, 0); } }
		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }
		public Vector3 normalized { get { return magnitude == 0 ? zero : this * (1 / magnitude); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }

		public static float Distance (Vector3 a, Vector3 b) { return (a - b).magnitude; }
		public static Vector3 Cross (Vector3 a, Vector3 b) { return new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }

		public override string ToString () {
			return string.Format (CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00}, {2:0.00})", x, y, z);
		}
	}

	// Only the identity rotation is ever handed in: a copy keeps the default axes.
	public struct Quaternion {
		public static Quaternion identity { get { return new Quaternion (); } }
	}

	public static class Mathf {
		public static float Clamp (float value, float min, float max) {
			return Math.Max (min, Math.Min (max, value));
		}
	}

	public enum TouchPhase { Began }

	public struct Touch {
		public TouchPhase phase;
		public Vector3 position;
	}

	public static class Input {
		public static Dictionary<string, float> axes = new Dictionary<string, float> ();
		public static Touch[] touches = new Touch[0];
		public static int touchCount { get { return touches.Length; } }

		public static float GetAxis (string name) {
			float value;
			axes.TryGetValue (name, out value);
			return value;
		}

		public static bool GetButton (string name) {
			return GetAxis (name) != 0;
		}
	}

	public struct Ray {
		public Vector3 origin, direction;
	}

	public struct RaycastHit {
		public Collider collider;
	}

	public class Camera : Behaviour {
		public static Camera main {
			get {
				GameObject go = GameObject.FindWithTag ("MainCamera");
				return go == null ? null : go.GetComponent<Camera> ();
			}
		}

		public Ray ScreenPointToRay (Vector3 position) {
			// Screen points map one-to-one onto world units beside the camera, with no projection;
			// Unity uses pixels and the camera's projection.
			return new Ray { origin = transform.position + new Vector3 (position.x, position.y, 0), direction = transform.forward };
		}
	}

	// A box of the given size around its object's position.
	public class Collider : Component {
		public Vector3 size = new Vector3 (1, 1, 1);

		internal float Cross (Ray ray) {
			float near = 0, far = float.MaxValue;
			float[] origin = { ray.origin.x, ray.origin.y, ray.origin.z }, direction = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] center = { transform.position.x, transform.position.y, transform.position.z }, half = { size.x / 2, size.y / 2, size.z / 2 };
			for (int i = 0; i < 3; i++) {
				if (direction[i] == 0) {
					if (Math.Abs (origin[i] - center[i]) > half[i])
						return -1;
					continue;
				}
				float a = (center[i] - half[i] - origin[i]) / direction[i], b = (center[i] + half[i] - origin[i]) / direction[i];
				near = Math.Max (near, Math.Min (a, b));
				far = Math.Min (far, Math.Max (a, b));
			}
			// A ray that starts inside the box hits at distance 0, whereas Unity's Raycast skips
			// colliders that contain its origin.
			return near <= far ? near : -1;
		}
	}

	public static class Physics {
		public static bool Raycast (Ray ray, out RaycastHit hit) {
			hit = new RaycastHit ();
			float nearest = float.MaxValue;
			foreach (Collider c in Object.FindObjectsOfType<Collider> ()) {
				float distance = c.Cross (ray);
				if (distance >= 0 && distance < nearest) {
					nearest = distance;
					hit.collider = c;
				}
			}
			return hit.collider != null;
		}
	}

	public class Collision {
		public GameObject gameObject;

		public Collision (GameObject gameObject) {
			this.gameObject = gameObject;
		}
	}

	public enum CollisionFlags { None, CollidedBelow = 4 }

	public class CharacterController : Component {
		public CollisionFlags Move (Vector3 motion) {
			transform.position = transform.position + motion;
			// Moves with no collision and always reports None; Unity's controller stops at
			// colliders.
			return CollisionFlags.None;
		}
	}

	public class Rigidbody : Component {
		public Vector3 velocity;

		public void AddForce (Vector3 force) {
			velocity = velocity + force;
		}

		void FixedUpdate () {
			// There is no gravity or drag, and AddForce adds straight to velocity, unlike Unity's
			// default mode, which divides by mass.
			transform.position = transform.position + velocity * Time.deltaTime;
		}
	}
}
