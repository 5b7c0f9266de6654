// A plain stand-in for the Unity engine, not Unity itself: the members that the scripts and Program.cs call.
// It runs frames on console commands and prints a text screen in place of pictures and sounds.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector2 { public float x, y; public Vector2 (float x, float y) { this.x = x; this.y = y; } public static Vector2 zero => new(); }
	/// <summary>
	/// ToString prints only x and y, unlike Unity, which prints all three components.
	/// </summary>
	public struct Vector3 { public float x, y, z; public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; } public override string ToString () => $"({x:0.##}, {y:0.##})"; }
	/// <summary>
	/// Here identity is all zeros, unlike Unity, whose identity quaternion has w equal to 1.
	/// </summary>
	public struct Quaternion { public static Quaternion identity => new(); }
	public struct Rect { public float x, y, width, height; public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; } public override string ToString () => $"({x:0.##}, {y:0.##}, {width:0.##}, {height:0.##})"; }
	public struct Color { public float r, g, b, a; public static Color white => new Color { r = 1, g = 1, b = 1, a = 1 }; }
	public class WaitForSeconds { public float seconds; public WaitForSeconds (float seconds) { this.seconds = seconds; } }
	public class Collision2D { public GameObject gameObject; }
	public class AudioClip : Object { }
	public class Texture : Object { public int width, height; }
	public class Texture2D : Texture { public Texture2D (int width, int height) { this.width = width; this.height = height; } }
	public class GUIStyleState { public Color textColor; }
	public class GUIStyle { public GUIStyleState normal = new(); }
	public static class Screen { public static int width = 1024, height = 768; }
	public static class Input { internal static string key; public static bool GetKeyDown (string name) => name == key; }
	public static class Random
	{
		static System.Random random = new();
		public static int Range (int min, int max) => random.Next(min, max);
		public static void InitState (int seed) { random = new System.Random(seed); }
	}
	public static class GUI
	{
		public static void Label (Rect position, string text, GUIStyle style) { Application.drawn.Add($"label {text} at {position}"); }
		public static void DrawTexture (Rect position, Texture image) { Application.drawn.Add($"texture {image.name} at {position}"); }
	}

	public class Object
	{
		public string name;
		public static void Destroy (GameObject obj) { Application.gone.Add(obj); }
		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object
		{
			var source = original as GameObject ?? (original as Component).gameObject;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			// Components after the transform are copied with MemberwiseClone, so reference fields
			// stay shared with the original. Unity instead copies serialized fields deeply, and it
			// also copies child objects, which this stub does not.
			foreach (var c in source.components.Skip(1)) {
				var k = (Component)c.MemberwiseClone();
				k.gameObject = copy;
				if (k is MonoBehaviour b) b.started = false;
				copy.components.Add(k);
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return (T)(original is GameObject ? copy : (object)copy.components.Find(c => c.GetType() == original.GetType()));
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool active = true;
		public Transform transform;
		internal List<Component> components = new();
		public GameObject (string name) { this.name = name; transform = AddComponent<Transform>(); Application.objects.Add(this); }
		public T AddComponent<T> () where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
		public T GetComponent<T> () where T : Component => components.OfType<T>().FirstOrDefault();
		public Component GetComponent (string type) => components.Find(c => c.GetType().Name == type);
		public static GameObject Find (string name) => Application.objects.Find(o => o.active && o.name == name);
		/// <summary>
		/// A method that no component has is passed over silently, unlike Unity, whose SendMessage
		/// by default logs an error when nothing receives it.
		/// </summary>
		public void SendMessage (string methodName, object value = null)
		{
			foreach (var b in components.OfType<MonoBehaviour>().ToList()) Application.Call(b, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Rigidbody2D rigidbody2D => gameObject.GetComponent<Rigidbody2D>();
		public AudioSource audio => gameObject.GetComponent<AudioSource>();
		public GUITexture guiTexture => gameObject.GetComponent<GUITexture>();
		public bool active { get => gameObject.active; set => gameObject.active = value; }
	}
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
		public void Translate (float x, float y, float z) { position.x += x; position.y += y; position.z += z; }
	}
	public class MonoBehaviour : Component
	{
		internal bool started;
		public void StartCoroutine (IEnumerator routine) { Application.Step(this, routine); }
	}
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public void AddForce (Vector2 force) { velocity.x += force.x * Application.dt; velocity.y += force.y * Application.dt; }
	}
	public class BoxCollider2D : Component { public Vector2 size = new Vector2(1, 1); }
	public class GUITexture : Component { public Texture texture; public Rect pixelInset; }
	public class AudioSource : Component
	{
		public AudioClip clip;
		public void Play () { PlayOneShot(clip); }
		public void PlayOneShot (AudioClip clip) { Console.WriteLine("sound " + clip.name); }
	}

	// The host: scenes, the frame loop, plain 2D physics and the console.
	public static class Application
	{
		public static Dictionary<string, Action> scenes = new();
		internal const float dt = 1f / 60;
		internal static List<GameObject> objects = new(), gone = new();
		internal static List<string> drawn = new();
		static List<(MonoBehaviour owner, IEnumerator routine, int wake)> routines = new();
		static HashSet<(GameObject, GameObject)> contacts = new();
		static int frame;
		static string scene, next, click;

		public static void LoadLevel (string name) { next = name; }

		internal static void Step (MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext()) routines.Add((owner, routine, frame + (routine.Current is WaitForSeconds w ? (int)Math.Round(w.seconds * 60) : 1)));
		}

		internal static void Call (MonoBehaviour b, string name, object value = null)
		{
			var m = b.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (m?.Invoke(b, m.GetParameters().Length > 0 ? new[] { value } : null) is IEnumerator e) b.StartCoroutine(e);
		}

		static List<GameObject> Live () => objects.FindAll(o => o.active);
		static void Each (string name) { foreach (var o in Live()) o.SendMessage(name); }
		static bool Overlap (Transform a, Vector2 sa, Transform b, Vector2 sb) =>
			Math.Abs(a.position.x - b.position.x) * 2 < sa.x + sb.x && Math.Abs(a.position.y - b.position.y) * 2 < sa.y + sb.y;

		static void Physics ()
		{
			var now = new HashSet<(GameObject, GameObject)>();
			foreach (var o in Live()) {
				var body = o.GetComponent<Rigidbody2D>();
				var box = o.GetComponent<BoxCollider2D>();
				if (body == null) continue;
				body.velocity.y -= 9.81f * dt;
				var old = o.transform.position;
				o.transform.Translate(body.velocity.x * dt, body.velocity.y * dt, 0);
				if (box == null) continue;
				foreach (var p in Live()) {
					var other = p.GetComponent<BoxCollider2D>();
					if (p == o || other == null || !Overlap(o.transform, box.size, p.transform, other.size)) continue;
					now.Add((o, p));
					if (!contacts.Contains((o, p))) {
						o.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = p });
						p.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = o });
					}
					// Against a collider that has no body, the mover is put back to its old
					// position and stopped. Unity's solver instead pushes the bodies apart and can
					// keep sliding motion.
					if (p.GetComponent<Rigidbody2D>() == null) { o.transform.position = old; body.velocity = Vector2.zero; }
				}
			}
			contacts = now;
		}

		static void Frame ()
		{
			foreach (var o in Live())
				foreach (var b in o.components.OfType<MonoBehaviour>().Where(b => !b.started).ToList()) { b.started = true; Call(b, "Awake"); Call(b, "Start"); }
			if (click != null) GameObject.Find(click)?.SendMessage("OnMouseDown");
			Each("Update");
			Physics();
			frame++;
			var due = routines.FindAll(r => r.wake <= frame);
			routines.RemoveAll(r => r.wake <= frame);
			foreach (var r in due) if (objects.Contains(r.owner.gameObject)) Step(r.owner, r.routine);
			// OnGUI runs twice a frame, for layout and repaint, as in the host; the repaint pass is drawn.
			for (var pass = 0; pass < 2; pass++) { drawn.Clear(); Each("OnGUI"); }
			objects.RemoveAll(gone.Contains);
			gone.Clear();
			Input.key = click = null;
			if (next != null) Load(next);
		}

		static void Load (string name)
		{
			scene = name;
			next = null;
			objects.Clear();
			routines.Clear();
			contacts.Clear();
			drawn.Clear();
			Console.WriteLine("scene " + name);
			scenes[name]();
		}

		public static void Run (string first)
		{
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
			frame = 0;
			Load(first);
			for (string line; (line = Console.ReadLine()) != null;) {
				var words = line.Trim().Split(' ', 2);
				var arg = words.Length > 1 ? words[1].Trim() : "";
				if (words[0] == "wait" && double.TryParse(arg, out var seconds)) for (var i = 0; i < Math.Round(seconds * 60); i++) Frame();
				else if (words[0] == "key" && arg != "") { Input.key = arg; Frame(); }
				else if (words[0] == "click" && arg != "") { click = arg; Frame(); }
				else { Console.WriteLine("commands: wait SECONDS | key NAME | click OBJECT"); continue; }
				Console.WriteLine($"{scene} t={frame / 60.0:0.00}");
				foreach (var o in Live()) {
					var picture = o.GetComponent<GUITexture>();
					Console.WriteLine($"  {o.name} at {o.transform.position}" + (picture != null ? $" inset {picture.pixelInset}" : ""));
				}
				foreach (var d in drawn) Console.WriteLine("  " + d);
			}
		}
	}
}
