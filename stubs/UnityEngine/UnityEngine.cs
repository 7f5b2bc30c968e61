// A plain stand-in for the Unity engine: only the members that the game's scripts call, and the
// running of their objects frame by frame. No physics, no rendering, no audio output.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString() => $"({x:0.###}, {y:0.###}, {z:0.###})";
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
		public override string ToString() => $"({x}, {y}, {width}, {height})";
	}

	/// <summary>Holds only the rotation that GUIUtility.RotateAroundPivot puts on it.</summary>
	public struct Matrix4x4 {
		public float rotation;
	}

	public class Object {
		public string name;
		/// <summary>
		/// Only a GameObject can be destroyed here, and it is removed at once along with its
		/// coroutines; Unity can also destroy components, and it delays destruction until after the
		/// current frame's Update loop.
		/// </summary>
		public static void Destroy(Object obj) {
			var go = (GameObject)obj;
			GameObject.all.Remove(go);
			MonoBehaviour.routines.RemoveAll(r => r.owner == go);
		}
	}

	public class AudioClip : Object { }
	public class GUISkin : Object { }

	public class Texture2D : Object {
		public int width, height;
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class WaitForSeconds {
		public float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Transform {
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
	}

	public class GameObject : Object {
		public static List<GameObject> all = new List<GameObject>();
		public string tag = "Untagged";
		public Transform transform = new Transform();
		public List<Component> components = new List<Component>();
		public GameObject(string name) { this.name = name; all.Add(this); }
		public bool CompareTag(string tag) => this.tag == tag;
		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
		public T AddComponent<T>(T component) where T : Component {
			component.gameObject = this;
			components.Add(component);
			(component as MonoBehaviour)?.Call("Awake");
			return component;
		}
		public void SendMessage(string methodName, object value) {
			foreach (var b in components.OfType<MonoBehaviour>().ToList()) b.Call(methodName, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public AudioSource audio => (AudioSource)gameObject.GetComponent(typeof(AudioSource));
		public GUIText guiText => (GUIText)gameObject.GetComponent(typeof(GUIText));
	}

	public class Collider2D : Component { }
	public class GUIText : Component { public string text = ""; }

	public class AudioSource : Component {
		public void PlayOneShot(AudioClip clip) => Console.WriteLine("sound: " + clip.name);
	}

	public class MonoBehaviour : Component {
		internal class Routine { public IEnumerator steps; public GameObject owner; public int wakeFrame; }
		internal static List<Routine> routines = new List<Routine>();
		internal bool started;

		/// <summary>Calls the method of that name, private or public, if the script has one; runs an IEnumerator it returns as a coroutine.</summary>
		internal void Call(string method, params object[] args) {
			var found = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (found?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null) is IEnumerator steps) StartCoroutine(steps);
		}

		public void StartCoroutine(IEnumerator steps) {
			var routine = new Routine { steps = steps, owner = gameObject };
			routines.Add(routine);
			Resume(routine);
		}

		internal static void Resume(Routine routine) {
			if (!routine.steps.MoveNext()) { routines.Remove(routine); return; }
			float wait = (routine.steps.Current as WaitForSeconds)?.seconds ?? 0;
			routine.wakeFrame = Time.frameCount + Math.Max(1, (int)Math.Round(wait / Time.deltaTime));
		}
	}

	public static class Time {
		/// <summary>Frames run so far; the host may set it back to 0.</summary>
		public static int frameCount;
		/// <summary>
		/// This is a fixed fiftieth of a second on every frame, whereas Unity reports the real time
		/// the last frame took.
		/// </summary>
		public static float deltaTime => 1 / 50f;
		public static float time => frameCount / 50f;
	}

	public static class Screen {
		/// <summary>
		/// This is always 1024, whereas Unity gives the actual screen or window width in pixels.
		/// </summary>
		public static int width => 1024;
	}

	public static class Input {
		/// <summary>Set by the host.</summary>
		public static Vector3 mousePosition;
	}

	public static class Random {
		static System.Random source = new System.Random();
		public static int Range(int min, int max) => source.Next(min, max);
	}

	public static class Debug {
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class GUI {
		public static GUISkin skin;
		public static Matrix4x4 matrix;
		/// <summary>A point in GUI coordinates (top-left origin) that the host clicks for one frame.</summary>
		public static Vector2? click;
		/// <summary>What the last frame drew, a line each.</summary>
		public static List<string> drawn = new List<string>();

		static void Draw(string what, string label, Rect rect) =>
			drawn.Add($"{what} \"{label}\" {rect}" + (matrix.rotation != 0 ? $" rotated {matrix.rotation:0.##}" : ""));
		public static void Box(Rect rect, string text) => Draw("box", text, rect);
		public static void DrawTexture(Rect rect, Texture2D image) => Draw("texture", image.name, rect);
		public static bool Button(Rect rect, string text) {
			Draw("button", text, rect);
			return click.HasValue && rect.Contains(click.Value);
		}
	}

	public static class GUIUtility {
		/// <summary>
		/// Only the angle is summed and the pivot is ignored, unlike Unity, which rotates the GUI
		/// about that point.
		/// </summary>
		public static void RotateAroundPivot(float angle, Vector2 pivot) => GUI.matrix.rotation += angle;
	}

	public static class Application {
		public static string loadedLevelName;
		/// <summary>Builds the named scene's objects; set by the host.</summary>
		public static Action<string> levelBuilder;
		static string nextLevel;

		public static void LoadLevel(string name) => nextLevel = name;

		/// <summary>Runs one frame: Start, Update, the coroutines that are due, OnGUI, then a level load that was asked for.</summary>
		public static void Frame() {
			Time.frameCount++;
			Behaviours().Where(b => !b.started).ToList().ForEach(b => { b.started = true; b.Call("Start"); });
			Behaviours().ForEach(b => b.Call("Update"));
			foreach (var r in MonoBehaviour.routines.ToList())
				if (r.wakeFrame <= Time.frameCount && MonoBehaviour.routines.Contains(r)) MonoBehaviour.Resume(r);
			GUI.drawn.Clear();
			// OnGUI runs once per frame here, whereas Unity calls it once for each GUI event,
			// often several times a frame.
			Behaviours().ForEach(b => b.Call("OnGUI"));
			GUI.click = null;
			if (nextLevel == null) return;
			GameObject.all.Clear();
			MonoBehaviour.routines.Clear();
			GUI.drawn.Clear();
			loadedLevelName = nextLevel;
			nextLevel = null;
			levelBuilder?.Invoke(loadedLevelName);
		}

		static List<MonoBehaviour> Behaviours() => GameObject.all.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
	}
}
