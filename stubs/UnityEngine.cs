// Stand-in for the Unity engine, which is not rebuilt here: only the members that the game's scripts
// and the console player call. Scenes are not written, so GameObject.Find makes the loaded level's
// object of a name the first time it is asked for. Nothing is drawn or heard: what a player would see
// or hear and nothing here can show is printed, one line each. The engine's player loop (Engine)
// lives here too.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine.UI { }

namespace UnityEngine.SocialPlatforms { }

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }

		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }

		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }

		public static float Distance (Vector3 a, Vector3 b) { return (a - b).magnitude; }

		public override string ToString () {
			return string.Format (CultureInfo.InvariantCulture, "({0:0.###}, {1:0.###}, {2:0.###})", x, y, z);
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public class Object {
		// Takes a component off its object at once; the loop skips it from then on.
		public static void Destroy (Object obj) {
			Component component = (Component)obj;
			component.gameObject.components.Remove (component);
		}

		public static T FindObjectOfType<T> () where T : Object {
			return Engine.objects.SelectMany (o => o.components).OfType<T> ().FirstOrDefault ();
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public void Invoke (string methodName, float time) {
			Engine.invokes.Add ((this, methodName, Engine.now + time));
		}
	}

	public class Transform : Component {
		public Vector3 localPosition, eulerAngles, localScale = new Vector3 (1f, 1f, 1f);
		Transform parentTransform;

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		// A new parent keeps the world position.
		public Transform parent {
			get { return parentTransform; }
			set { Vector3 world = position; parentTransform = value; position = world; }
		}

		public void Rotate (Vector3 eulers) { eulerAngles = eulerAngles + eulers; }
	}

	public class GameObject : Object {
		public string name;
		public Transform transform;
		public List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add (this);
		}

		public static GameObject Find (string name) {
			return Engine.objects.FirstOrDefault (o => o.name == name) ?? new GameObject (name);
		}

		public T GetComponent<T> () where T : Component, new () {
			return components.OfType<T> ().FirstOrDefault () ?? AddComponent<T> ();
		}

		public T AddComponent<T> () where T : Component, new () {
			return (T)Add (new T ());
		}

		internal Component Add (Component component) {
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public void SendMessage (string methodName) {
			if (!Engine.Send (this, methodName))
				Debug.Log ("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class AudioSource : Behaviour {
		public void Play () { Console.WriteLine ("sound " + gameObject.name + " played"); }

		public void Stop () { Console.WriteLine ("sound " + gameObject.name + " stopped"); }
	}

	public class ParticleSystem : Component {
		public void Play () { Console.WriteLine ("particles " + gameObject.name + " played"); }

		public void Stop () { Console.WriteLine ("particles " + gameObject.name + " stopped"); }
	}

	// Nothing is drawn, so a screen point is the world point.
	public class Camera : Behaviour {
		public static Camera main = new Camera ();

		public Vector3 ScreenToWorldPoint (Vector3 position) { return position; }
	}

	public enum ScreenOrientation { Landscape, LandscapeLeft }

	public static class Screen {
		public static bool fullScreen;
		public static ScreenOrientation orientation;
	}

	public enum KeyCode { None, Escape }

	public static class Input {
		public static Vector3 mousePosition;
		// The key released in this frame; the loop clears it at the frame's end.
		public static KeyCode keyUp;

		public static bool GetKeyUp (KeyCode key) { return key == keyUp; }
	}

	public static class Application {
		public static int loadedLevel;

		public static void LoadLevel (int index) { Engine.pendingLevel = index; }

		public static void Quit () {
			Console.WriteLine ("the game quits");
			Engine.quit = true;
		}
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }
	}

	public static class Time {
		public static float deltaTime = 0.02f;
	}

	/// <summary>
	/// The player loop: the loaded level's objects, frames of Time.deltaTime (Start once, the input,
	/// then every enabled script's Update, then the Invokes that are due) and level loads at a
	/// frame's end.
	/// </summary>
	public static class Engine {
		// The build's levels in order, each a level's script; the player sets them.
		public static Type[] levels;
		public static List<GameObject> objects = new List<GameObject> ();
		// The object that holds the loaded level's script.
		public static GameObject level;
		public static bool quit;
		internal static int pendingLevel = -1;
		internal static double now;
		internal static List<(MonoBehaviour script, string method, double due)> invokes = new List<(MonoBehaviour, string, double)> ();

		public static void Load (int index) {
			objects.Clear ();
			invokes.Clear ();
			Application.loadedLevel = index;
			level = new GameObject (levels [index].Name);
			level.Add ((Component)Activator.CreateInstance (levels [index]));
			Console.WriteLine ("level " + index + " loaded");
		}

		public static void Run (float seconds) {
			for (int frame = (int)Math.Round (seconds / Time.deltaTime); frame > 0 && !quit; frame--)
				Frame ();
		}

		// The player's input for the frame comes after the Starts, as the engine takes it.
		public static void Frame (Action input = null) {
			now += Time.deltaTime;
			List<MonoBehaviour> scripts = objects.SelectMany (o => o.components).OfType<MonoBehaviour> ().ToList ();
			foreach (MonoBehaviour script in scripts)
				if (script.enabled && !script.started && Alive (script)) {
					script.started = true;
					Call (script, "Start");
				}
			if (input != null)
				input ();
			foreach (MonoBehaviour script in scripts)
				if (script.enabled && Alive (script))
					Call (script, "Update");
			foreach (var invoke in invokes.Where (i => i.due <= now + 0.0001).OrderBy (i => i.due).ToList ()) {
				invokes.Remove (invoke);
				if (Alive (invoke.script))
					Call (invoke.script, invoke.method);
			}
			Input.keyUp = KeyCode.None;
			int index = pendingLevel;
			pendingLevel = -1;
			if (index >= levels.Length)
				Console.WriteLine ("level " + index + " is not in the build and was not loaded");
			else if (index >= 0)
				Load (index);
		}

		// Calls the named method, public or not, on each of the object's scripts; false when none has it.
		public static bool Send (GameObject target, string method) {
			bool received = false;
			foreach (MonoBehaviour script in target.components.OfType<MonoBehaviour> ().ToList ())
				received |= Call (script, method);
			return received;
		}

		static bool Alive (MonoBehaviour script) {
			return objects.Contains (script.gameObject) && script.gameObject.components.Contains (script);
		}

		static bool Call (MonoBehaviour script, string method) {
			for (Type type = script.GetType (); type != typeof (MonoBehaviour); type = type.BaseType) {
				MethodInfo info = type.GetMethod (method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (info != null) {
					info.Invoke (script, BindingFlags.DoNotWrapExceptions, null, null, null);
					return true;
				}
			}
			return false;
		}
	}
}
