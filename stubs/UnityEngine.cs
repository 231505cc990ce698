// Stand-in for the Unity engine (UnityEngine), which can't be had here. It holds only the members the
// game's scripts use, plus the few a host needs to build a scene and run frames (Engine, the settable
// Input fields, GUI.drawn). Plain, but real where the game reads the result: frames, Invoke, coroutines,
// vector maths, ray casts, animation timing, the immediate-mode GUI, PlayerPrefs and level loading.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	// The host's side of the engine: the scene, the frame loop and level loading.
	public static class Engine
	{
		public static List<GameObject> scene = new List<GameObject>();
		public static Action<int> levelBuilder;
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		static readonly List<(MonoBehaviour owner, float due, int frame, IEnumerator routine, string method)> pending = new();
		static readonly List<(GameObject obj, float due)> destroys = new();
		static int frame;
		static int? levelToLoad;

		// Clears the scene, calling OnDestroy on what had started, and has the host's builder build level n.
		public static void Load(int n)
		{
			foreach (var b in started.ToList())
				Call(b, "OnDestroy");
			scene.Clear();
			started.Clear();
			pending.Clear();
			destroys.Clear();
			levelToLoad = null;
			Application.loadedLevel = n;
			levelBuilder(n);
		}

		// One frame: Start, Update, due Invokes and coroutines, OnGUI, due Destroys, then a level load.
		public static void Frame(float seconds)
		{
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (var b in Behaviours())
				if (started.Add(b))
					Call(b, "Start");
			foreach (var b in Behaviours())
				Call(b, "Update");
			Predicate<(MonoBehaviour owner, float due, int frame, IEnumerator routine, string method)> isDue = p => p.frame < frame && p.due <= Time.time;
			var due = pending.FindAll(isDue).OrderBy(p => p.due).ToList();
			pending.RemoveAll(isDue);
			foreach (var p in due)
			{
				// Only removal from the scene cancels pending work here: a coroutine or Invoke of
				// a deactivated object still runs, whereas Unity stops coroutines when their
				// GameObject is deactivated.
				if (!scene.Contains(p.owner.gameObject))
					continue;
				if (p.routine != null)
					Step(p.owner, p.routine);
				else
					Call(p.owner, p.method);
			}
			GUI.drawn.Clear();
			// OnGUI runs once a frame here; Unity calls it several times a frame, once for each
			// GUI event such as layout and repaint.
			foreach (var b in Behaviours())
				Call(b, "OnGUI");
			foreach (var d in destroys.Where(d => d.due <= Time.time))
			{
				scene.Remove(d.obj);
				d.obj.destroyed = true;
			}
			destroys.RemoveAll(d => d.due <= Time.time);
			Input.EndFrame();
			if (levelToLoad is int n)
				Load(n);
		}

		/// <summary>
		/// Only each object's own active flag counts, so a child of an inactive parent still runs
		/// here, while Unity runs components only when they are active in the hierarchy.
		/// </summary>
		static List<MonoBehaviour> Behaviours() =>
			scene.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();

		static void Call(MonoBehaviour b, string name)
		{
			var m = b.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			// An unknown name is skipped silently; for an Invoke of such a name, Unity logs an
			// error.
			if (m == null)
				return;
			var result = m.Invoke(b, null);
			if (result is IEnumerator routine)
				Step(b, routine);
		}

		internal static void Step(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext())
				pending.Add((owner, Time.time + (routine.Current is WaitForSeconds w ? w.seconds : 0), frame, routine, null));
		}

		internal static void Invoke(MonoBehaviour owner, string method, float delay) =>
			pending.Add((owner, Time.time + delay, frame, null, method));

		internal static void Destroy(Object obj, float delay)
		{
			// Destroying a component does nothing here, while Unity removes that component from
			// its GameObject.
			if (obj is GameObject g)
				destroys.Add((g, Time.time + delay));
		}

		internal static void LoadLevel(int n) => levelToLoad = n;
	}

	public class Object
	{
		public string name;

		public static void Destroy(Object obj, float t = 0f) => Engine.Destroy(obj, t);

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// An original other than a GameObject fails this cast, and child objects are not
			// copied; Unity accepts components too and clones the whole hierarchy.
			var source = (GameObject)original;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag, layer = source.layer };
			copy.SetActive(source.activeSelf);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var c in source.components.Where(c => c is not Transform))
				copy.components.Add(c.CloneFor(copy));
			return copy;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		bool active = true;
		internal bool destroyed;
		public readonly List<Component> components = new List<Component>();
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = (Transform)AddComponent(typeof(Transform));
			Engine.scene.Add(this);
		}

		public GameObject gameObject => this;
		// As in Unity, a destroyed object's state can no longer be read.
		public bool activeSelf => destroyed ? throw new InvalidOperationException($"The GameObject '{name}' has been destroyed but is still read.") : active;
		public void SetActive(bool value) => active = value;
		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public Animation animation => (Animation)GetComponent(typeof(Animation));
		public Rigidbody rigidbody => (Rigidbody)GetComponent(typeof(Rigidbody));
		public AudioSource audio => (AudioSource)GetComponent(typeof(AudioSource));
		public Camera camera => (Camera)GetComponent(typeof(Camera));
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public Animation animation => gameObject.animation;
		public Rigidbody rigidbody => gameObject.rigidbody;
		public AudioSource audio => gameObject.audio;
		public Camera camera => gameObject.camera;
		public Component GetComponent(Type type) => gameObject.GetComponent(type);

		internal virtual Component CloneFor(GameObject owner)
		{
			var c = (Component)MemberwiseClone();
			c.gameObject = owner;
			return c;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string methodName, float time) => Engine.Invoke(this, methodName, time);
		public void StartCoroutine(IEnumerator routine) => Engine.Step(this, routine);
		public static void print(object message) => Console.WriteLine(message);
	}

	public class Transform : Component
	{
		/// <summary>
		/// A plain field: moving or turning a parent never carries its children here, unlike Unity,
		/// where position is in world space and follows the parent.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Transform parent;
		public Vector3 forward => rotation * Vector3.forward;
		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;

		public Transform Find(string n) =>
			Engine.scene.FirstOrDefault(g => g.transform.parent == this && g.name == n)?.transform;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
	}

	public class CharacterController : Collider { }

	public enum RigidbodyConstraints { FreezeAll = 126 }

	// Forces do nothing here: no physics simulation runs.
	public class Rigidbody : Component
	{
		public RigidbodyConstraints constraints;
		public bool isKinematic;
		public void AddForce(Vector3 force) { }
	}

	public class AnimationClip : Object
	{
		public float length;
	}

	public class AnimationState
	{
		public int layer;
		public float speed = 1f;
		public float length;
	}

	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		float playingUntil;

		public void AddClip(AnimationClip clip, string newName) => states[newName] = new AnimationState { length = clip.length };
		public AnimationState this[string name] => states.TryGetValue(name, out var s) ? s : null;
		public bool isPlaying => Time.time < playingUntil;

		public bool Play(string animation)
		{
			if (!states.TryGetValue(animation, out var s))
				return false;
			// Speed is ignored: a clip counts as playing for exactly its length here, while in
			// Unity a speed of 2 would halve that time.
			playingUntil = Time.time + s.length;
			return true;
		}

		internal override Component CloneFor(GameObject owner)
		{
			var c = (Animation)base.CloneFor(owner);
			c.states = states.ToDictionary(p => p.Key, p => new AnimationState { layer = p.Value.layer, speed = p.Value.speed, length = p.Value.length });
			return c;
		}
	}

	public class AudioClip : Object
	{
		public float length;
	}

	// No sound device here: playing does nothing.
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public float minDistance = 1f;
		public void Play() { }
		public void PlayOneShot(AudioClip clip, float volumeScale) { }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;

		public static Camera main =>
			Engine.scene.Where(g => g.activeSelf && g.tag == "MainCamera").Select(g => g.camera).FirstOrDefault(c => c != null && c.enabled);

		public static Camera mainCamera => main;

		public Ray ViewportPointToRay(Vector3 position)
		{
			float h = (float)Math.Tan(fieldOfView * Math.PI / 360.0);
			var local = new Vector3((2 * position.x - 1) * h * Screen.width / Screen.height, (2 * position.y - 1) * h, 1f);
			return new Ray(transform.position, transform.rotation * local);
		}
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction.normalized;
		}
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public Collider collider;
	}

	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) =>
			Raycast(new Ray(origin, direction), out hitInfo);

		// The nearest enabled sphere collider of an active object that the ray enters; layer 2 is skipped.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = default;
			float nearest = float.PositiveInfinity;
			foreach (var g in Engine.scene.Where(g => g.activeSelf && g.layer != 2))
				foreach (var s in g.components.OfType<SphereCollider>().Where(s => s.enabled))
				{
					var toCentre = g.transform.position - ray.origin;
					float along = Vector3.Dot(toCentre, ray.direction);
					float off = Vector3.Dot(toCentre, toCentre) - along * along;
					if (off > s.radius * s.radius)
						continue;
					float entry = along - (float)Math.Sqrt(s.radius * s.radius - off);
					if (entry < 0 || entry >= nearest)
						continue;
					nearest = entry;
					hitInfo = new RaycastHit { point = ray.origin + ray.direction * entry, collider = s };
				}
			return hitInfo.collider != null;
		}
	}

	public static class LayerMask
	{
		/// <summary>
		/// Only these two names are known; others, even built-in ones such as Water, give -1 here,
		/// unlike Unity.
		/// </summary>
		public static int NameToLayer(string layerName) =>
			layerName == "Default" ? 0 : layerName == "Ignore Raycast" ? 2 : -1;
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z = 0f)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);
		public float magnitude => (float)Math.Sqrt(Dot(this, this));
		public Vector3 normalized => magnitude > 1e-5f ? this / magnitude : zero;

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
		public static bool operator ==(Vector3 a, Vector3 b) => Dot(a - b, a - b) < 9.99999944E-11f;
		public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
		public override bool Equals(object other) => other is Vector3 v && this == v;
		public override int GetHashCode() => (x, y, z).GetHashCode();
		public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";

		public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
		public static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			var step = target - current;
			float distance = step.magnitude;
			return distance <= maxDistanceDelta || distance == 0f ? target : current + step / distance * maxDistanceDelta;
		}

		// Turns current towards target by at most maxRadiansDelta; its length moves by at most maxMagnitudeDelta.
		public static Vector3 RotateTowards(Vector3 current, Vector3 target, float maxRadiansDelta, float maxMagnitudeDelta)
		{
			float from = current.magnitude, to = target.magnitude;
			if (from == 0f || to == 0f)
				return MoveTowards(current, target, maxMagnitudeDelta);
			Vector3 a = current / from, b = target / to;
			float length = from + Math.Clamp(to - from, -maxMagnitudeDelta, maxMagnitudeDelta);
			float angle = (float)Math.Acos(Math.Clamp(Dot(a, b), -1f, 1f));
			if (angle <= maxRadiansDelta)
				return b * length;
			var side = (b - a * Dot(a, b)).normalized;
			if (side == zero)
				side = Cross(a, up).normalized;
			if (side == zero)
				side = new Vector3(1, 0, 0);
			return (a * (float)Math.Cos(maxRadiansDelta) + side * (float)Math.Sin(maxRadiansDelta)) * length;
		}
	}

	public struct Vector2 { }

	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			var u = new Vector3(q.x, q.y, q.z);
			var t = Vector3.Cross(u, v) * 2f;
			return v + t * q.w + Vector3.Cross(u, t);
		}

		// The rotation whose forward is the given direction, with its up as near the world's up as may be.
		public static Quaternion LookRotation(Vector3 forward)
		{
			var f = forward.normalized;
			if (f == Vector3.zero)
				return identity;
			var r = Vector3.Cross(Vector3.up, f).normalized;
			if (r == Vector3.zero)
				r = new Vector3(1, 0, 0);
			var u = Vector3.Cross(f, r);
			float trace = r.x + u.y + f.z;
			if (trace > 0)
			{
				float s = (float)Math.Sqrt(trace + 1) * 2;
				return new Quaternion((u.z - f.y) / s, (f.x - r.z) / s, (r.y - u.x) / s, s / 4);
			}
			if (r.x > u.y && r.x > f.z)
			{
				float s = (float)Math.Sqrt(1 + r.x - u.y - f.z) * 2;
				return new Quaternion(s / 4, (u.x + r.y) / s, (f.x + r.z) / s, (u.z - f.y) / s);
			}
			if (u.y > f.z)
			{
				float s = (float)Math.Sqrt(1 + u.y - r.x - f.z) * 2;
				return new Quaternion((u.x + r.y) / s, s / 4, (f.y + u.z) / s, (f.x - r.z) / s);
			}
			float k = (float)Math.Sqrt(1 + f.z - r.x - u.y) * 2;
			return new Quaternion((f.x + r.z) / k, (f.y + u.z) / k, k / 4, (r.y - u.x) / k);
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;
		public static Color red => new Color { r = 1, a = 1 };
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector3 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
	}

	public static class Time
	{
		public static float time;
		public static float deltaTime;
		public static float timeScale = 1f;
	}

	public static class Screen
	{
		public static int width = 800;
		public static int height = 480;
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		public static int Range(int min, int max) => random.Next(min, max);
	}

	public static class Debug
	{
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
	}

	public enum KeyCode { Escape = 27, Z = 122 }

	// What the host sets for the frame: the pointer (bottom-left origin, as in Unity), its button and the keys held.
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool mouseHeld;
		public static HashSet<KeyCode> keysHeld = new HashSet<KeyCode>();
		static bool mouseWasHeld;
		static HashSet<KeyCode> keysWereHeld = new HashSet<KeyCode>();

		public static bool GetMouseButton(int button) => button == 0 && mouseHeld;
		internal static bool GetMouseButtonDown(int button) => GetMouseButton(button) && !mouseWasHeld;
		public static bool GetKey(KeyCode key) => keysHeld.Contains(key);
		public static bool GetKeyDown(KeyCode key) => keysHeld.Contains(key) && !keysWereHeld.Contains(key);

		internal static void EndFrame()
		{
			mouseWasHeld = mouseHeld;
			keysWereHeld = new HashSet<KeyCode>(keysHeld);
		}
	}

	public class Texture : Object
	{
		public int width;
		public int height;
	}

	public class GUIText : Behaviour { }

	public class GUIStyle
	{
		public string name;
		public int fontSize;
		public float fixedWidth;
		public float fixedHeight;
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles;
		public GUIStyle horizontalSlider = new GUIStyle();
		public GUIStyle horizontalSliderThumb = new GUIStyle();
	}

	// Immediate-mode GUI: what a frame draws is kept in drawn, in order; that list is the screen.
	public static class GUI
	{
		public static GUISkin skin;
		public static readonly List<(string kind, string name, Rect rect)> drawn = new();

		public static void DrawTexture(Rect position, Texture image) => drawn.Add(("texture", image?.name, position));
		public static void Label(Rect position, string text, GUIStyle style) => drawn.Add(("label", text, position));
		public static bool Button(Rect position, Texture image, GUIStyle style) => Button(position, image?.name ?? style.name);
		public static bool Button(Rect position, string text, GUIStyle style) => Button(position, text == string.Empty ? style.name : text);

		static bool Button(Rect position, string name)
		{
			drawn.Add(("button", name, position));
			var mouse = Input.mousePosition;
			// The click counts on the frame the button goes down; Unity's GUI.Button reports it
			// when the button is released over the rect.
			return Input.GetMouseButtonDown(0) && position.Contains(new Vector3(mouse.x, Screen.height - mouse.y));
		}
	}

	public static class Resources
	{
		// Reads Resources/<path>.png beside the program; its size comes from the PNG header.
		public static Object Load(string path, Type systemTypeInstance)
		{
			// The type argument is ignored, so any file found gives a Texture; Unity returns an
			// asset of the requested type from the project's Resources folders.
			var file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
			if (!File.Exists(file))
				return null;
			var header = new byte[24];
			using (var stream = File.OpenRead(file))
				stream.ReadExactly(header);
			int BigEndian(int at) => header[at] << 24 | header[at + 1] << 16 | header[at + 2] << 8 | header[at + 3];
			return new Texture { name = path, width = BigEndian(16), height = BigEndian(20) };
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in memory and Save does nothing, so nothing outlasts the process; Unity
		/// keeps them in persistent storage.
		/// </summary>
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static int GetInt(string key) => values.TryGetValue(key, out var v) && v is int i ? i : 0;
		public static string GetString(string key) => values.TryGetValue(key, out var v) && v is string s ? s : "";
		public static void SetInt(string key, int value) => values[key] = value;
		public static void SetString(string key, string value) => values[key] = value;
		public static void Save() { }
		public static void DeleteAll() => values.Clear();
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static void LoadLevel(int index) => Engine.LoadLevel(index);
	}

	public enum AndroidActivityIndicatorStyle { Large = 0 }

	// No device here: the activity indicator does nothing.
	public static class Handheld
	{
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { }
		public static void StartActivityIndicator() { }
	}

	public class AndroidJavaObject { }

	public class AndroidJavaClass : AndroidJavaObject { }

	public class WaitForSeconds
	{
		public readonly float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		/// <summary>
		/// The type is dropped: AddComponent here never adds the required component, which Unity
		/// adds alongside the one that requires it.
		/// </summary>
		public RequireComponent(Type requiredComponent) { }
	}
}
