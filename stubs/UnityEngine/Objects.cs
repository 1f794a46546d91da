// A plain stand-in for the Unity engine, not the engine itself: objects, components, behaviours,
// the frame loop (Engine.Frame, run by the example), coroutines, time, quitting and scene loading.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;

		/// <summary>
		/// Copies the object of original and its components' fields into the scene, named "X(Clone)",
		/// and returns the copy of original.
		/// </summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object {
			GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
			GameObject copy = (GameObject)source.MemberwiseClone();
			copy.name += "(Clone)";
			copy.components = source.components.Select(c => {
				Component clone = (Component)c.MemberwiseClone();
				clone.gameObject = copy;
				return clone;
			}).ToList();
			copy.transform = copy.GetComponent<Transform>();
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.Enter(copy);
			return original is GameObject ? (T)(Object)copy : (T)(Object)copy.components[source.components.IndexOf((Component)(Object)original)];
		}

		/// <summary>Removes the game object at the end of the frame.</summary>
		public static void Destroy(Object obj) {
			Engine.doomed.Add((GameObject)obj);
		}
	}

	public class GameObject : Object {
		internal List<Component> components = new List<Component>();
		internal bool inScene;
		public bool activeSelf { get; private set; } = true;
		public Transform transform;

		public GameObject(string name) : this(name, true) {
		}

		internal GameObject(string name, bool inScene) {
			this.name = name;
			transform = AddComponent<Transform>();
			if (inScene)
				Engine.Enter(this);
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			if (inScene && activeSelf)
				Engine.Wake(component);
			return component;
		}

		public T GetComponent<T>() {
			return components.OfType<T>().FirstOrDefault();
		}

		public void SetActive(bool value) {
			bool waking = value && !activeSelf && inScene;
			activeSelf = value;
			if (waking)
				components.ToList().ForEach(Engine.Wake);
		}

		/// <summary>The first active object of the scene with this name, else null.</summary>
		public static GameObject Find(string name) {
			return Engine.scene.FirstOrDefault(g => g.activeSelf && g.name == name);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;

		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 forward => rotation * new Vector3(0, 0, 1);
		public Vector3 up => rotation * Vector3.up;
		public Vector3 right => rotation * new Vector3(1, 0, 0);
	}

	public class Behaviour : Component {
		public bool enabled = true;
		public bool isActiveAndEnabled => enabled && gameObject.activeSelf && gameObject.inScene;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awake, started;

		/// <summary>Runs the routine to its first yield at once, the rest in later frames.</summary>
		public void StartCoroutine(IEnumerator routine) {
			Engine.Resume(new Engine.Routine { owner = this, body = routine });
		}

		public void Invoke(string methodName, float time) {
			StartCoroutine(Delay(methodName, time));
		}

		IEnumerator Delay(string methodName, float time) {
			yield return new WaitForSeconds(time);
			Engine.Call(this, methodName);
		}

		public static void print(object message) {
			Console.WriteLine(message);
		}
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	public class SerializeField : Attribute {
	}

	public class HideInInspector : Attribute {
	}

	public static class Time {
		public static float deltaTime;
		public static float timeScale = 1;
		public static float time;
	}

	public static class Application {
		public static bool isQuitting;

		public static void Quit() {
			isQuitting = true;
		}
	}

	/// <summary>
	/// The host's side of the stand-in: the scene, the scenes that can be loaded, and the frame.
	/// </summary>
	public static class Engine {
		public const float Step = 1f / 60f;
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static List<GameObject> scene = new List<GameObject>();
		internal static List<GameObject> doomed = new List<GameObject>();
		internal static string nextScene;
		static List<Routine> routines = new List<Routine>();
		static int frameCount;

		internal class Routine {
			internal MonoBehaviour owner;
			internal IEnumerator body;
			internal float at;
			internal int frame;
		}

		/// <summary>The active objects of the scene.</summary>
		public static List<GameObject> Objects => scene.Where(g => g.activeSelf).ToList();

		/// <summary>A template outside the scene: its scripts do not run and raycasts miss it.</summary>
		public static GameObject Prefab(string name) {
			return new GameObject(name, false);
		}

		public static void Frame() {
			frameCount++;
			Time.deltaTime = Step * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour b in Behaviours().Where(b => !b.started)) {
				b.started = true;
				Call(b, "Start");
			}
			Physics.Collide();
			Input.Deliver();
			foreach (MonoBehaviour b in Behaviours())
				Call(b, "Update");
			foreach (Routine r in routines.ToList()) {
				if (!r.owner.gameObject.inScene)
					routines.Remove(r);
				else if (r.frame < frameCount && r.at <= Time.time)
					Resume(r);
			}
			GUI.boxes.Clear();
			foreach (MonoBehaviour b in Behaviours())
				Call(b, "OnGUI");
			doomed.ForEach(Leave);
			doomed.Clear();
			Input.EndFrame();
			if (nextScene != null) {
				scene.ToList().ForEach(Leave);
				string name = nextScene;
				nextScene = null;
				scenes[name]();
			}
		}

		internal static void Resume(Routine r) {
			routines.Remove(r);
			if (!r.body.MoveNext())
				return;
			r.frame = frameCount;
			r.at = Time.time + (r.body.Current is WaitForSeconds wait ? wait.seconds : 0);
			routines.Add(r);
		}

		internal static void Enter(GameObject g) {
			g.inScene = true;
			scene.Add(g);
			if (g.activeSelf)
				g.components.ToList().ForEach(Wake);
		}

		static void Leave(GameObject g) {
			g.inScene = false;
			scene.Remove(g);
		}

		internal static void Wake(Component c) {
			if (!(c is MonoBehaviour b))
				return;
			if (!b.awake) {
				b.awake = true;
				Call(b, "Awake");
			}
			if (b.enabled)
				Call(b, "OnEnable");
		}

		static List<MonoBehaviour> Behaviours() {
			return scene.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();
		}

		/// <summary>Calls a message method by name, private ones included, if the behaviour has it.</summary>
		internal static void Call(MonoBehaviour b, string method, params object[] args) {
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			b.GetType().GetMethod(method, flags, null, args.Select(a => a.GetType()).ToArray(), null)?.Invoke(b, args);
		}

		internal static void Send(GameObject g, string method, params object[] args) {
			foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().Where(b => b.enabled).ToList())
				Call(b, method, args);
		}
	}
}

namespace UnityEngine.SceneManagement {

	public static class SceneManager {
		/// <summary>Replaces the scene at the end of the frame; an unknown name leaves it as it is.</summary>
		public static void LoadScene(string sceneName) {
			if (Engine.scenes.ContainsKey(sceneName))
				Engine.nextScene = sceneName;
			else
				Console.WriteLine("Scene '" + sceneName + "' couldn't be loaded: it is not in the build");
		}
	}
}
