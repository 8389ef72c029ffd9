// A plain stand-in for the Unity engine: only the members that the game scripts and the host
// call. The host (host/) plays Unity's part: it sets Screen and Input, calls Start, Update, OnGUI
// and OnMouseDown through SendMessage, and prints what GUI recorded.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;

		// The object leaves the scene: it gets no more Update, OnGUI or clicks.
		public static void Destroy (Object obj) {
			GameObject.Scene.Remove (obj as GameObject);
		}

		// A clone named as Unity names it, its components copied and bound to it, placed in the scene.
		public static GameObject Instantiate (GameObject original) {
			GameObject clone = new GameObject (original.name + "(Clone)");
			clone.transform.position = original.transform.position;
			foreach (Component c in original.Components) {
				Component copy = c.Copy ();
				copy.gameObject = clone;
				clone.Components.Add (copy);
			}
			GameObject.Scene.Add (clone);
			return clone;
		}
	}

	public class GameObject : Object {
		// The live objects of the scene, in the order they came in.
		public static List<GameObject> Scene = new List<GameObject> ();

		public Transform transform = new Transform ();
		internal List<Component> Components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
		}

		public T GetComponent<T> () {
			return Components.OfType<T> ().FirstOrDefault ();
		}

		public T AddComponent<T> () where T : Component, new() {
			T c = new T ();
			c.gameObject = this;
			Components.Add (c);
			return c;
		}

		// Calls the method, public or private, on each of the object's components that has it.
		public void SendMessage (string methodName) {
			foreach (Component c in Components.ToArray ()) {
				MethodInfo m = c.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (m != null) {
					m.Invoke (c, null);
				}
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}

		internal Component Copy () {
			return (Component)MemberwiseClone ();
		}
	}

	public class MonoBehaviour : Component {
	}

	public class Transform {
		public Vector3 position;
	}

	public class Camera : Component {
		public Rect rect = new Rect (0, 0, 1, 1);
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains (Vector3 point) {
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString () {
			return x + " " + y + " " + width + " " + height;
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color black { get { return new Color (0, 0, 0, 1); } }
		public static Color blue { get { return new Color (0, 0, 1, 1); } }
	}

	// Missing art: a blank texture that has only its name.
	public class Texture2D : Object {
	}

	public static class Mathf {
		public static int RoundToInt (float f) {
			return (int)System.Math.Round (f);
		}
	}

	public static class Screen {
		public static int width = 1280;
		public static int height = 720;
	}

	// Set by the host each frame.
	public static class Input {
		public static string keyDown;
		public static bool leftButton;
		public static Vector3 mousePosition;

		public static bool GetKeyDown (string name) {
			return keyDown == name;
		}

		public static bool GetMouseButton (int button) {
			return button == 0 && leftButton;
		}
	}

	// Records what was asked, for the host to act on.
	public static class Application {
		public static bool quitRequested;
		public static string loadedLevelName;

		public static void Quit () {
			quitRequested = true;
		}

		public static void LoadLevel (string name) {
			loadedLevelName = name;
		}
	}

	public class GUIStyle {
		public int fontSize;

		public GUIStyle () {
		}

		public GUIStyle (GUIStyle other) {
			fontSize = other.fontSize;
		}
	}

	public class GUISkin {
		public GUIStyle label = new GUIStyle ();
	}

	// Each call records what it draws; Button takes the frame's click point (GUI pixels, y down) once.
	public static class GUI {
		public static GUISkin skin = new GUISkin ();
		public static Color backgroundColor;
		public static Color contentColor;
		public static List<string> Drawn = new List<string> ();
		public static Vector3? Click;

		public static void Label (Rect position, string text, GUIStyle style) {
			Drawn.Add ("label \"" + text + "\" " + position);
		}

		public static void Box (Rect position, string text) {
			Drawn.Add ("box \"" + text + "\" " + position);
		}

		public static bool Button (Rect position, string text) {
			Drawn.Add ("button \"" + text + "\" " + position);
			if (Click != null && position.Contains (Click.Value)) {
				Click = null;
				return true;
			}
			return false;
		}

		public static bool Button (Rect position, string text, GUIStyle style) {
			return Button (position, text);
		}

		public static void DrawTexture (Rect position, Texture2D image) {
			Drawn.Add ("texture " + image.name + " " + position);
		}

		public static void DrawTextureWithTexCoords (Rect position, Texture2D image, Rect texCoords) {
			DrawTexture (position, image);
		}
	}
}
