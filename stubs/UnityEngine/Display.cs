// A plain stand-in for the Unity engine, not the engine itself: what shows on screen is only kept
// for the host to read (GUI boxes of the frame, texts, colours, material values, the last trigger,
// a sound played); textures are named blank placeholders. Also the UI pieces the scripts use.
using System.Collections.Generic;

namespace UnityEngine {

	public static class Screen {
		public static int width => 800;
		public static int height => 600;
	}

	public static class GUI {
		/// <summary>The boxes drawn in the last frame.</summary>
		public static readonly List<(Rect rect, Texture image)> boxes = new List<(Rect, Texture)>();

		public static void Box(Rect position, Texture image) {
			boxes.Add((position, image));
		}
	}

	public class Texture : Object {
	}

	public class Material : Object {
		public readonly Dictionary<string, float> floats = new Dictionary<string, float>();

		public void SetFloat(string name, float value) {
			floats[name] = value;
		}
	}

	public class Renderer : Component {
		public Material material = new Material();
	}

	public class SpriteRenderer : Renderer {
		public Color color = new Color(1, 1, 1);
	}

	public class TextMesh : Component {
		public string text;
	}

	public class GUIText : Behaviour {
		public string text;
	}

	public class Animator : Behaviour {
		public string lastTrigger;

		public void SetTrigger(string name) {
			lastTrigger = name;
		}
	}

	public class AudioSource : Behaviour {
		public bool isPlaying;

		public void Play() {
			isPlaying = true;
		}
	}
}

namespace UnityEngine.UI {

	public class Text : Behaviour {
		public string text;
	}

	/// <summary>Its onClick fires on a left release over the object that was pressed.</summary>
	public class Button : Behaviour {
		public Events.UnityEvent onClick = new Events.UnityEvent();
	}
}

namespace UnityEngine.Events {

	public delegate void UnityAction();

	public class UnityEvent {
		UnityAction calls;

		public void AddListener(UnityAction call) {
			calls += call;
		}

		public void Invoke() {
			calls?.Invoke();
		}
	}
}

namespace UnityEngine.EventSystems {

	public class UIBehaviour : MonoBehaviour {
		protected virtual void Start() {
		}

		public virtual bool IsActive() {
			return isActiveAndEnabled;
		}
	}

	public interface IPointerDownHandler {
		void OnPointerDown(PointerEventData eventData);
	}

	public class PointerEventData {
		public enum InputButton { Left, Right, Middle }

		public InputButton button;
	}
}
