// A plain stand-in for the Unity engine, not the engine itself: the host's mouse and touch input,
// the orthographic camera looking along +z, box colliders, raycasts and the start of collisions.
// Rigidbodies keep their fields but do not move.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.EventSystems;

namespace UnityEngine {

	public enum KeyCode { None = 0, Mouse0 = 323, Mouse1 = 324 }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public TouchPhase phase;
	}

	public static class Input {
		public static Vector3 mousePosition;
		public static int touchCount;
		static bool[] held = new bool[2], pressed = new bool[2], released = new bool[2];
		static GameObject pressedObject;

		public static bool GetMouseButtonDown(int button) => pressed[button];
		public static bool GetMouseButtonUp(int button) => released[button];
		public static bool GetKey(KeyCode key) => key >= KeyCode.Mouse0 && held[key - KeyCode.Mouse0];
		public static Touch GetTouch(int index) => new Touch { phase = TouchPhase.Moved };

		/// <summary>The host presses button 0 (left) or 1 (right) at a screen point, for the next frame.</summary>
		public static void Press(float x, float y, int button) {
			mousePosition = new Vector3(x, y, 0);
			pressed[button] = held[button] = true;
		}

		public static void Move(float x, float y) {
			mousePosition = new Vector3(x, y, 0);
		}

		public static void Release(float x, float y) {
			Move(x, y);
			for (int b = 0; b < 2; b++) {
				released[b] = held[b];
				held[b] = false;
			}
		}

		/// <summary>A finger moving at a screen point for the next frame; the mouse position follows it.</summary>
		public static void Finger(float x, float y) {
			Move(x, y);
			touchCount = 1;
		}

		/// <summary>
		/// The object under the pointer gets OnMouseDown (left button) and OnPointerDown on a press,
		/// its Buttons' onClick on a left release over the object pressed, and OnMouseOver.
		/// </summary>
		internal static void Deliver() {
			Camera camera = Camera.main;
			GameObject under = camera != null && Physics.Raycast(camera.ScreenPointToRay(mousePosition), out RaycastHit hit, float.MaxValue) ? hit.collider.gameObject : null;
			if (under == null)
				return;
			if (pressed[0] || pressed[1]) {
				pressedObject = under;
				if (pressed[0])
					Engine.Send(under, "OnMouseDown");
				PointerEventData data = new PointerEventData { button = pressed[0] ? PointerEventData.InputButton.Left : PointerEventData.InputButton.Right };
				foreach (IPointerDownHandler handler in under.components.OfType<IPointerDownHandler>())
					handler.OnPointerDown(data);
			}
			if (released[0] && under == pressedObject)
				under.components.OfType<UI.Button>().ToList().ForEach(b => b.onClick.Invoke());
			Engine.Send(under, "OnMouseOver");
		}

		internal static void EndFrame() {
			pressed = new bool[2];
			released = new bool[2];
			touchCount = 0;
		}
	}

	public class Camera : Behaviour {
		public float orthographicSize = 5;

		/// <summary>The scene's first active camera.</summary>
		public static Camera main => Engine.Objects.Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);

		float unitsPerPixel => 2 * orthographicSize / Screen.height;

		public Vector3 ScreenToWorldPoint(Vector3 p) {
			return transform.position + new Vector3((p.x - Screen.width / 2f) * unitsPerPixel, (p.y - Screen.height / 2f) * unitsPerPixel, p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 p) {
			Vector3 d = p - transform.position;
			return new Vector3(d.x / unitsPerPixel + Screen.width / 2f, d.y / unitsPerPixel + Screen.height / 2f, d.z);
		}

		public Vector3 ScreenToViewportPoint(Vector3 p) {
			return new Vector3(p.x / Screen.width, p.y / Screen.height, p.z);
		}

		public Ray ScreenPointToRay(Vector3 p) {
			return new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, 0)), new Vector3(0, 0, 1));
		}
	}

	public struct Ray {
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction) {
			this.origin = origin;
			this.direction = direction.normalized;
		}
	}

	public struct RaycastHit {
		public Vector3 point;
		public Collider collider;
	}

	public class Collision {
		public GameObject gameObject;
	}

	/// <summary>The box of the transform's localScale around its position.</summary>
	public class Collider : Component {
		Vector3 min => transform.position - transform.localScale * 0.5f;
		Vector3 max => transform.position + transform.localScale * 0.5f;

		/// <summary>The distance along the ray to the box, or -1 for a miss.</summary>
		internal float Hit(Ray ray) {
			float near = 0, far = float.MaxValue;
			for (int i = 0; i < 3; i++) {
				float o = ray.origin[i], d = ray.direction[i];
				if (d == 0) {
					if (o < min[i] || o > max[i])
						return -1;
					continue;
				}
				float a = (min[i] - o) / d, b = (max[i] - o) / d;
				near = System.Math.Max(near, System.Math.Min(a, b));
				far = System.Math.Min(far, System.Math.Max(a, b));
			}
			return near <= far ? near : -1;
		}

		internal bool Overlaps(Collider other) {
			for (int i = 0; i < 3; i++)
				if (max[i] <= other.min[i] || other.max[i] <= min[i])
					return false;
			return true;
		}
	}

	public class BoxCollider : Collider {
	}

	public enum ForceMode { Force, Impulse }

	public enum RigidbodyConstraints { None = 0 }

	public class Rigidbody : Component {
		public float mass = 1;
		public int solverIterationCount = 6;
		public RigidbodyConstraints constraints;

		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force) {
		}

		public void AddTorque(Vector3 torque, ForceMode mode = ForceMode.Force) {
		}
	}

	public static class Physics {
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		/// <summary>The nearest collider of an active object within maxDistance along the ray.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) {
			hitInfo = default;
			float best = maxDistance;
			foreach (Collider c in Colliders()) {
				float t = c.Hit(ray);
				if (t >= 0 && t <= best) {
					best = t;
					hitInfo = new RaycastHit { point = ray.origin + ray.direction * t, collider = c };
				}
			}
			return hitInfo.collider != null;
		}

		/// <summary>Sends OnCollisionEnter to both objects when two colliders, one with a Rigidbody, start to overlap.</summary>
		internal static void Collide() {
			List<Collider> all = Colliders();
			List<bool> moving = all.Select(c => c.GetComponent<Rigidbody>() != null).ToList();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++) {
					Collider a = all[i], b = all[j];
					if (!(moving[i] || moving[j]) || !a.Overlaps(b))
						continue;
					now.Add((a, b));
					if (!touching.Contains((a, b))) {
						Engine.Send(a.gameObject, "OnCollisionEnter", new Collision { gameObject = b.gameObject });
						Engine.Send(b.gameObject, "OnCollisionEnter", new Collision { gameObject = a.gameObject });
					}
				}
			touching = now;
		}

		static List<Collider> Colliders() {
			return Engine.Objects.SelectMany(g => g.components.OfType<Collider>()).ToList();
		}
	}
}
