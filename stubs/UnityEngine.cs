// Stand-in for the UnityEngine API (Unity 4.x), which can't be had here: only the members that the
// game's scripts and the other stand-ins call, doing the engine's work for real, with no drawing.
// Engine is the host's side: it holds the scenes that the start registers and runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;

		public override string ToString () { return name; }

		public static Object Instantiate (Object original) {
			// Only GameObjects can be copied here; Unity also instantiates components and assets,
			// which throw InvalidCastException in this stub.
			return Engine.Copy((GameObject)original);
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject copy = Engine.Copy((GameObject)original);
			copy.transform.position = position;
			copy.transform.localRotation = rotation;
			return copy;
		}

		// Destroyed objects leave the scene at the end of the frame.
		public static void Destroy (Object obj) {
			// Only GameObjects can be destroyed, and OnDestroy is never sent; Unity destroys
			// components too and calls OnDestroy.
			Engine.destroyed.Add((GameObject)obj);
		}
	}

	public sealed class GameObject : Object {
		public string tag = "Untagged";
		public bool activeSelf = true;
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public bool active { get { return activeInHierarchy; } set { activeSelf = value; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		public void SetActiveRecursively (bool state) {
			activeSelf = state;
			foreach (Transform child in transform.children) child.gameObject.SetActiveRecursively(state);
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T> () where T : Component, new() {
			// Awake waits for the next Begin, at the next frame or scene load; Unity calls Awake
			// inside AddComponent on an active object.
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		// Calls the named method, public or private, on every script of the object.
		public void SendMessage (string methodName, object value = null) {
			if (!Engine.Send(this, methodName, value)) Console.WriteLine("SendMessage " + methodName + " has no receiver on " + name);
		}

		/// <summary>
		/// Matches the exact name only; Unity also reads a slash-separated path.
		/// </summary>
		public static GameObject Find (string name) { return Engine.Live().FirstOrDefault(g => g.name == name); }
		/// <summary>
		/// A tag that was never declared gives null here, where Unity throws.
		/// </summary>
		public static GameObject FindWithTag (string tag) { return Engine.Live().FirstOrDefault(g => g.tag == tag); }
		public static GameObject FindGameObjectWithTag (string tag) { return FindWithTag(tag); }
		public static GameObject[] FindGameObjectsWithTag (string tag) { return Engine.Live().Where(g => g.tag == tag).ToArray(); }
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Camera camera { get { return gameObject.camera; } }

		internal virtual Component Clone () { return (Component)MemberwiseClone(); }
	}

	public class MonoBehaviour : Component {
		internal bool started;

		/// <summary>
		/// Returns nothing and takes only an IEnumerator; Unity's version returns a Coroutine and
		/// also takes a method name.
		/// </summary>
		public void StartCoroutine (IEnumerator routine) { Engine.StartCoroutine(this, routine); }

		internal override Component Clone () {
			MonoBehaviour copy = (MonoBehaviour)base.Clone();
			copy.started = false;
			return copy;
		}
	}

	// Position is world = parent position + local; rotation and scale don't carry to children.
	public class Transform : Component {
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Quaternion localRotation = Quaternion.identity;

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public void Translate (Vector3 translation) { localPosition = localPosition + translation; }

		public Transform FindChild (string name) { return children.FirstOrDefault(c => c.gameObject.name == name); }
	}

	// Like Unity's, the material getter gives the renderer its own copy before it is changed.
	public class Renderer : Component {
		public bool enabled = true;
		Material current;
		bool own;

		public Material material {
			get {
				if (!own && current != null) {
					current = current.Copy();
					own = true;
				}
				return current;
			}
			set { current = value; own = false; }
		}

		internal override Component Clone () {
			Renderer copy = (Renderer)base.Clone();
			copy.own = false;
			return copy;
		}
	}

	public class Material : Object {
		public Texture mainTexture;
		public Color color = Color.white;

		internal Material Copy () { return (Material)MemberwiseClone(); }
	}

	public class Texture : Object {}

	public class AudioClip : Object {}

	public class AudioSource : Component {
		public AudioClip clip;

		public void Play () { PlayOneShot(clip); }
		public void PlayOneShot (AudioClip clip) { Console.WriteLine("Sound " + clip); }
	}

	public class ParticleSystem : Component {
		public bool isPlaying;

		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	// A box: the world-size box of the transform's localScale around its position.
	public class Collider : Component {
		internal Vector3 Min { get { return transform.position - Half; } }
		internal Vector3 Max { get { return transform.position + Half; } }
		Vector3 Half { get { Vector3 s = transform.localScale; return new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)) / 2; } }
	}

	// Orthographic, looking along +z; rect is the viewport in 0..1 screen units.
	public class Camera : Component {
		public float orthographicSize = 5;
		public Rect rect = new Rect(0, 0, 1, 1);

		public static Camera main {
			get {
				GameObject g = Engine.Live().FirstOrDefault(o => o.tag == "MainCamera" && o.camera != null);
				return g == null ? null : g.camera;
			}
		}

		float HalfWidth { get { return orthographicSize * rect.width * Screen.width / (rect.height * Screen.height); } }

		public Vector3 ScreenToWorldPoint (Vector3 p) {
			Vector3 c = transform.position;
			return new Vector3(c.x + ((p.x / Screen.width - rect.x) / rect.width * 2 - 1) * HalfWidth,
				c.y + ((p.y / Screen.height - rect.y) / rect.height * 2 - 1) * orthographicSize, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint (Vector3 w) {
			Vector3 c = transform.position;
			return new Vector3(((w.x - c.x) / HalfWidth + 1) / 2 * rect.width * Screen.width + rect.x * Screen.width,
				((w.y - c.y) / orthographicSize + 1) / 2 * rect.height * Screen.height + rect.y * Screen.height, w.z - c.z);
		}

		public Ray ScreenPointToRay (Vector3 p) {
			Vector3 w = ScreenToWorldPoint(p);
			return new Ray(new Vector3(w.x, w.y, transform.position.z), Vector3.forward);
		}
	}

	public struct Ray {
		public Vector3 origin, direction;

		public Ray (Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit {
		public Collider collider;
		public float distance;
		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics {
		// The nearest box along the ray within the distance; rays run along +z, as a camera's do.
		public static bool Raycast (Ray ray, out RaycastHit hit, float distance) {
			hit = new RaycastHit { distance = float.MaxValue };
			Vector3 o = ray.origin;
			foreach (Collider box in Engine.Boxes()) {
				Vector3 min = box.Min, max = box.Max;
				// A box that contains the ray's origin counts at distance 0; Unity's Raycast does
				// not hit colliders that the ray starts inside.
				float along = Math.Max(0, min.z - o.z);
				if (o.x >= min.x && o.x <= max.x && o.y >= min.y && o.y <= max.y && max.z >= o.z && along <= distance && along < hit.distance)
					hit = new RaycastHit { collider = box, distance = along };
			}
			return hit.collider != null;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

		public void Set (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator / (Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
	}

	public struct Quaternion {
		public Vector3 eulerAngles;

		public static Quaternion identity { get { return new Quaternion(); } }
		public static Quaternion Euler (float x, float y, float z) { return new Quaternion { eulerAngles = new Vector3(x, y, z) }; }
		public static Quaternion Euler (Vector3 euler) { return new Quaternion { eulerAngles = euler }; }
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color white { get { return new Color(1, 1, 1, 1); } }
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		public static bool operator == (Rect a, Rect b) { return a.x == b.x && a.y == b.y && a.width == b.width && a.height == b.height; }
		public static bool operator != (Rect a, Rect b) { return !(a == b); }
		public override bool Equals (object other) { return other is Rect && this == (Rect)other; }
		public override int GetHashCode () { return x.GetHashCode() ^ y.GetHashCode() ^ width.GetHashCode() ^ height.GetHashCode(); }
	}

	public static class Mathf {
		public static float Pow (float f, float p) { return (float)Math.Pow(f, p); }
		public static float Floor (float f) { return (float)Math.Floor(f); }
	}

	public static class Random {
		static System.Random generator = new System.Random();

		public static int seed { set { generator = new System.Random(value); } }

		public static int Range (int min, int max) { return generator.Next(min, max); }
	}

	public static class Time {
		/// <summary>
		/// A fixed 1/60 for every frame, with time counted from frames; Unity measures real time.
		/// </summary>
		public static float deltaTime { get { return 1f / 60; } }
		public static float time { get { return Engine.frame / 60f; } }
	}

	public static class Screen {
		public static int width = 1136;
		public static int height = 640;
	}

	public enum KeyCode { None, Escape, Home, Menu }

	public static class Input {
		internal static bool down, held, up;
		internal static KeyCode key;

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButtonDown (int button) { return button == 0 && down; }
		public static bool GetMouseButton (int button) { return button == 0 && held; }
		public static bool GetMouseButtonUp (int button) { return button == 0 && up; }
		public static bool GetKey (KeyCode key) { return key != KeyCode.None && key == Input.key; }
	}

	// Kept in memory for the run.
	public static class PlayerPrefs {
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt (string key, int defaultValue) {
			int value;
			return ints.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value) { ints[key] = value; }
		public static void DeleteAll () { ints.Clear(); }
	}

	public static class Resources {
		// The host's prefabs; any other path gives a blank placeholder named by its path.
		public static Object Load (string path) {
			Object asset;
			if (!Engine.assets.TryGetValue(path, out asset)) {
				// An unknown path gives a named blank object here; Unity's Resources.Load gives
				// null.
				asset = path.StartsWith("Materials/") ? (Object)new Material() : new Texture();
				asset.name = path;
				Engine.assets[path] = asset;
			}
			return asset;
		}
	}

	public static class Application {
		public static void LoadLevel (string name) { Engine.pending = name; }
		public static void OpenURL (string url) { Console.WriteLine("OpenURL " + url); }
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class RequireComponent : Attribute {
		/// <summary>
		/// Ignored: AddComponent here never adds the required component, as Unity does.
		/// </summary>
		public RequireComponent (Type type) {}
	}

	public class ExecuteInEditMode : Attribute {}

	public class AddComponentMenu : Attribute {
		public AddComponentMenu (string menuName) {}
	}

	// The host: scenes, prefabs and the frame loop.
	public static class Engine {
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<GameObject> destroyed = new List<GameObject>();
		internal static string pending;
		internal static int frame;

		class Routine { public MonoBehaviour owner; public IEnumerator body; public int frame; public float until; }
		static readonly List<Routine> routines = new List<Routine>();
		static HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();
		static readonly Dictionary<Tuple<Type, string>, MethodInfo> methods = new Dictionary<Tuple<Type, string>, MethodInfo>();

		public static IEnumerable<GameObject> Live () { return objects.Where(g => g.activeInHierarchy); }

		internal static IEnumerable<Collider> Boxes () { return Live().Select(g => g.GetComponent<Collider>()).Where(c => c != null); }

		// Takes a built object out of the scene, to be instantiated as a prefab.
		public static GameObject Prefab (GameObject g) {
			Remove(g);
			return g;
		}

		static void Remove (GameObject g) {
			objects.Remove(g);
			foreach (Transform child in g.transform.children) Remove(child.gameObject);
		}

		// Drops every object and builds the named scene.
		public static void Load (string scene) {
			Console.WriteLine("Scene " + scene);
			objects.Clear();
			destroyed.Clear();
			routines.Clear();
			touching.Clear();
			pending = null;
			scenes[scene]();
			Begin();
		}

		// Awake, then Start, for each script that hasn't started, as long as new ones come.
		static void Begin () {
			for (List<MonoBehaviour> fresh; (fresh = Scripts().Where(s => !s.started).ToList()).Count > 0; ) {
				foreach (MonoBehaviour s in fresh) Call(s, "Awake", null);
				foreach (MonoBehaviour s in fresh) {
					s.started = true;
					IEnumerator body = Call(s, "Start", null) as IEnumerator;
					if (body != null) StartCoroutine(s, body);
				}
			}
		}

		public static void Frame () {
			frame++;
			Begin();
			CallAll("Update");
			foreach (Routine r in routines.ToList()) {
				if (!objects.Contains(r.owner.gameObject) || !r.owner.gameObject.activeInHierarchy) routines.Remove(r);
				else if (r.frame < frame && r.until <= Time.time + 1e-4f) Step(r);
			}
			CallAll("LateUpdate");
			Triggers();
			foreach (GameObject g in destroyed) {
				g.transform.parent = null;
				Remove(g);
			}
			destroyed.Clear();
			if (pending != null) Load(pending);
		}

		public static void Run (float seconds) {
			for (int i = 0; i < Math.Round(seconds * 60); i++) Frame();
		}

		public static void Press (Vector3 point) {
			Input.mousePosition = point;
			Input.down = Input.held = true;
			Frame();
			Input.down = false;
		}

		public static void Move (Vector3 point) {
			Input.mousePosition = point;
			Frame();
		}

		public static void Release () {
			Input.held = false;
			Input.up = true;
			Frame();
			Input.up = false;
		}

		public static void Key (KeyCode key) {
			Input.key = key;
			Frame();
			Input.key = KeyCode.None;
		}

		public static void Pause () {
			foreach (MonoBehaviour s in Scripts()) Call(s, "OnApplicationPause", true);
		}

		static List<MonoBehaviour> Scripts () { return Live().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList(); }

		static void CallAll (string method) {
			foreach (MonoBehaviour s in Scripts())
				if (s.started && s.gameObject.activeInHierarchy && s.gameObject.components.Contains(s)) Call(s, method, null);
		}

		static MethodInfo Method (Type type, string name) {
			if (type == typeof(MonoBehaviour) || !typeof(MonoBehaviour).IsAssignableFrom(type)) return null;
			MethodInfo method;
			Tuple<Type, string> key = Tuple.Create(type, name);
			if (!methods.TryGetValue(key, out method))
				methods[key] = method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly) ?? Method(type.BaseType, name);
			return method;
		}

		static object Call (Component target, string name, object value) {
			MethodInfo method = Method(target.GetType(), name);
			if (method == null) return null;
			object[] args = method.GetParameters().Length == 0 ? null : new[] { value };
			return method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		internal static bool Send (GameObject g, string name, object value) {
			bool received = false;
			foreach (Component c in g.components.ToList()) {
				if (Method(c.GetType(), name) == null) continue;
				received = true;
				Call(c, name, value);
			}
			return received;
		}

		// Runs the coroutine to its first yield: null waits a frame, WaitForSeconds its time.
		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator body) {
			Step(new Routine { owner = owner, body = body });
		}

		static void Step (Routine r) {
			routines.Remove(r);
			if (!r.body.MoveNext()) return;
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.frame = frame;
			r.until = Time.time + (wait == null ? 0 : wait.seconds);
			routines.Add(r);
		}

		// OnTriggerEnter / OnTriggerExit to both objects when two boxes start or stop overlapping.
		static void Triggers () {
			// Any two overlapping boxes trigger, and this runs after LateUpdate. Unity needs
			// isTrigger and a Rigidbody, and sends OnTrigger messages in the physics step before
			// Update.
			List<Collider> boxes = Boxes().ToList();
			HashSet<Tuple<Collider, Collider>> now = new HashSet<Tuple<Collider, Collider>>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
					if (Overlap(boxes[i], boxes[j])) now.Add(Tuple.Create(boxes[i], boxes[j]));
			foreach (Tuple<Collider, Collider> pair in now.Where(p => !touching.Contains(p)).ToList()) Touch(pair, "OnTriggerEnter");
			foreach (Tuple<Collider, Collider> pair in touching.Where(p => !now.Contains(p) && boxes.Contains(p.Item1) && boxes.Contains(p.Item2)).ToList()) Touch(pair, "OnTriggerExit");
			touching = now;
		}

		static bool Overlap (Collider a, Collider b) {
			Vector3 amin = a.Min, amax = a.Max, bmin = b.Min, bmax = b.Max;
			return amin.x < bmax.x && bmin.x < amax.x && amin.y < bmax.y && bmin.y < amax.y && amin.z < bmax.z && bmin.z < amax.z;
		}

		static void Touch (Tuple<Collider, Collider> pair, string message) {
			Send(pair.Item1.gameObject, message, pair.Item2);
			Send(pair.Item2.gameObject, message, pair.Item1);
		}

		// A deep copy of the object and its children; references inside the copy point at the copy.
		internal static GameObject Copy (GameObject original) {
			Dictionary<object, object> map = new Dictionary<object, object>();
			GameObject copy = Clone(original, map);
			copy.name += "(Clone)";
			foreach (Component c in map.Values.OfType<Component>())
				for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						object value = f.GetValue(c), mapped;
						if (value != null && map.TryGetValue(value, out mapped)) f.SetValue(c, mapped);
					}
			return copy;
		}

		static GameObject Clone (GameObject original, Dictionary<object, object> map) {
			GameObject copy = new GameObject(original.name) { tag = original.tag, activeSelf = original.activeSelf };
			map[original] = copy;
			map[original.transform] = copy.transform;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localScale = original.transform.localScale;
			copy.transform.localRotation = original.transform.localRotation;
			foreach (Component c in original.components.Where(c => !(c is Transform))) {
				Component k = c.Clone();
				k.gameObject = copy;
				copy.components.Add(k);
				map[c] = k;
			}
			foreach (Transform child in original.transform.children) Clone(child.gameObject, map).transform.parent = copy.transform;
			return copy;
		}
	}
}
