// Stand-in for Unity's UnityEngine: only the members that the game's scripts use, with no rendering,
// physics or sound. Player.cs runs its frames and builds its scenes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		internal bool destroyed;
		public virtual string name { get; set; }

		// False when null or destroyed, as Unity's objects are.
		public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

		public static void Destroy(Object o) {
			// Unity delays destruction until after the current Update loop and also destroys child
			// objects. This stub marks the object destroyed at once and leaves children alone.
			o.destroyed = true;
			var c = o as Component;
			if (c != null) {
				c.gameObject.components.Remove(c);
				return;
			}
			var g = (GameObject)o;
			GameObject.all.Remove(g);
			foreach (var part in g.components) part.destroyed = true;
		}

		/// <summary>
		/// Unity accepts a component here and keeps its GameObject. This stub casts to GameObject,
		/// so passing a component throws.
		/// </summary>
		public static void DontDestroyOnLoad(Object o) { ((GameObject)o).kept = true; }
	}

	public class GameObject : Object {
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		internal bool kept;
		public string tag;
		public Transform transform;

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			all.Add(this);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		// Awake runs as soon as the component is added.
		public Component AddComponent(Type type) {
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			(c as MonoBehaviour)?.Call("Awake");
			return c;
		}

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		public static GameObject Find(string name) { return all.Find(g => g.name == name); }
		public static GameObject FindWithTag(string tag) { return all.Find(g => g.tag == tag); }

		// Calls the method, private or public, on every script of the object.
		public void SendMessage(string method) {
			// A method no script has is skipped silently here. Unity's default SendMessage logs an
			// error when nothing receives it.
			foreach (var b in components.OfType<MonoBehaviour>().ToList()) b.Call(method);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class MonoBehaviour : Component {
		internal bool started;
		internal static List<(MonoBehaviour target, string method, float time)> invokes = new List<(MonoBehaviour, string, float)>();

		public void Invoke(string method, float delay) { invokes.Add((this, method, Time.time + delay)); }
		public static void print(object message) { Console.WriteLine(message); }

		internal void Call(string method) {
			GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
		}
	}

	// Parent offsets are added; parent rotation and scale are left out.
	public class Transform : Component {
		public Transform parent;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion localRotation = Quaternion.identity;
		public Transform root { get { return parent ? parent.root : this; } }
		public Vector3 position {
			get { return parent ? parent.position + localPosition : localPosition; }
			set { localPosition = parent ? value - parent.position : value; }
		}
		public void LookAt(Transform target) { localRotation = Quaternion.LookRotation(target.position - position); }
	}

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public override string ToString() { return $"({x:F2}, {y:F2})"; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float f) { return new Vector3(a.x * f, a.y * f, a.z * f); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		public override string ToString() { return $"({x:F2}, {y:F2}, {z:F2})"; }
	}

	public struct Quaternion {
		public float x, y, z, w;
		public static readonly Quaternion identity = new Quaternion { w = 1 };

		// Turns the forward axis (z) to the direction: yaw about y, then pitch about x, no roll.
		public static Quaternion LookRotation(Vector3 d) {
			double yaw = Math.Atan2(d.x, d.z) / 2, pitch = Math.Atan2(-d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) / 2;
			return new Quaternion {
				x = (float)(Math.Cos(yaw) * Math.Sin(pitch)), y = (float)(Math.Sin(yaw) * Math.Cos(pitch)),
				z = (float)(-Math.Sin(yaw) * Math.Sin(pitch)), w = (float)(Math.Cos(yaw) * Math.Cos(pitch))
			};
		}
		public override string ToString() { return $"({x:F2}, {y:F2}, {z:F2}, {w:F2})"; }
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
		public override string ToString() { return $"({x:F2}, {y:F2}, {width:F2}, {height:F2})"; }
	}

	public class GUITexture : Component {
		public Rect pixelInset;

		// The object's x and y are screen fractions; pixelInset is added in pixels.
		public Rect GetScreenRect() {
			var p = transform.position;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}

	public class TextMesh : Component { public string text; }
	public class Rigidbody : Component { }
	public class Renderer : Component { public Material material = new Material(); }
	public class Texture2D : Object { }

	public class Material {
		public Vector2 mainTextureOffset;
		public Texture2D mainTexture;
	}

	public enum KeyCode { B, C, Alpha2, UpArrow, DownArrow, LeftArrow, RightArrow, Escape }

	// Set by the player from typed commands.
	public static class Input {
		public static Vector3 mousePosition;
		internal static bool mouse, mouseUp;
		internal static KeyCode? down, up;
		/// <summary>
		/// The button number is ignored here. Unity tells buttons 0, 1 and 2 apart.
		/// </summary>
		public static bool GetMouseButton(int button) { return mouse; }
		public static bool GetMouseButtonUp(int button) { return mouseUp; }
		public static bool GetKeyDown(KeyCode key) { return down == key; }
		public static bool GetKeyUp(KeyCode key) { return up == key; }
	}

	/// <summary>
	/// In this stub these are settable fields starting at 1280 by 720. Unity's are read-only and
	/// report the real screen.
	/// </summary>
	public static class Screen { public static int width = 1280, height = 720; }
	public static class Time { public static float time, deltaTime = 1f / 60; }
	public static class AudioListener { public static float volume = 1; }

	public static class Mathf {
		public static int Max(int a, int b) { return Math.Max(a, b); }
		public static int Min(int a, int b) { return Math.Min(a, b); }
	}

	// The player loads the named scene at the end of the frame.
	public static class Application {
		internal static string loading;
		public static void LoadLevel(string name) { loading = name; }
	}

	// Kept as key=value lines in a file in the working folder, so they survive a restart.
	public static class PlayerPrefs {
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, string> saved;

		internal static Dictionary<string, string> Saved {
			get {
				return saved ?? (saved = File.Exists(file)
					? File.ReadAllLines(file).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1])
					: new Dictionary<string, string>());
			}
		}

		public static int GetInt(string key) { int v; int.TryParse(GetString(key), out v); return v; }
		public static void SetInt(string key, int value) { SetString(key, value.ToString()); }
		public static string GetString(string key) { string v; return Saved.TryGetValue(key, out v) ? v : ""; }
		/// <summary>
		/// Each set rewrites the file at once. Unity writes to disk on quit or on PlayerPrefs.Save.
		/// </summary>
		public static void SetString(string key, string value) { Saved[key] = value; Save(); }
		public static void DeleteAll() { Saved.Clear(); Save(); }
		static void Save() { File.WriteAllLines(file, Saved.Select(p => p.Key + "=" + p.Value)); }
	}
}
