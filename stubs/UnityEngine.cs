// Stand-in for the Unity engine (UnityEngine): objects, components, messages, time, frames and the
// small engine services the scripts call. Not Unity: a plain loop that lets the scripts run.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// There is no == overload here, so a destroyed object still differs from null, unlike Unity,
	/// where a destroyed Object compares equal to null.
	/// </summary>
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static void Destroy(Object obj, float t = 0f)
		{
			if (obj != null) Engine.Doomed.Add((obj, Engine.Now + t));
		}

		public override string ToString() { return name; }
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.Objects.Add(this);
		}

		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			activeSelf = value;
			Engine.Sync(this);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.type) == null) AddComponent(r.type);
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			Engine.Sync(this);
			return c;
		}

		public T GetComponent<T>() where T : class { return GetComponent(typeof(T)) as T; }

		public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }

		public T[] GetComponents<T>() where T : class { return components.OfType<T>().ToArray(); }

		/// <summary>
		/// A message that no behaviour defines is dropped silently, where Unity's default
		/// RequireReceiver option logs an error.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (var b in components.OfType<Behaviour>().ToArray()) Engine.Call(b, methodName, value);
		}

		public static GameObject Find(string name)
		{
			return Engine.Objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		internal bool awoken, started, live;

		public bool enabled
		{
			get { return isEnabled; }
			set { isEnabled = value; Engine.Sync(gameObject); }
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, 0f); }

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.Timers.Add(new Engine.Timer { behaviour = this, method = methodName, due = Engine.Now + time, rate = repeatRate });
		}

		public void CancelInvoke(string methodName)
		{
			Engine.Timers.RemoveAll(t => t.behaviour == this && t.method == methodName);
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		float yaw; // rotation about the vertical axis, in degrees, relative to the parent

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 worldPosition = position;
				float worldYaw = WorldYaw;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = worldPosition;
				yaw = worldYaw - (value == null ? 0f : value.WorldYaw);
			}
		}

		public int childCount { get { return children.Count; } }
		float WorldYaw { get { return yaw + (parent == null ? 0f : parent.WorldYaw); } }

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + Turn(parent.WorldYaw, localPosition); }
			set { localPosition = parent == null ? value : Turn(-parent.WorldYaw, value - parent.position); }
		}

		public Vector3 localEulerAngles { get { return new Vector3(0, yaw, 0); } set { yaw = value.y; } }
		/// <summary>
		/// Always world up, unlike Unity, where up follows the object's rotation.
		/// </summary>
		public Vector3 up { get { return Vector3.up; } }
		public Vector3 forward { get { return Turn(WorldYaw, new Vector3(0, 0, 1)); } }
		public Vector3 right { get { return Turn(WorldYaw, new Vector3(1, 0, 0)); } }

		/// <summary>The old overload: turns about an axis through the object, angle in radians.</summary>
		public void RotateAround(Vector3 axis, float angle) { yaw += angle * Mathf.Rad2Deg * Math.Sign(axis.y); }

		static Vector3 Turn(float degrees, Vector3 v)
		{
			float r = degrees * Mathf.Deg2Rad, cos = (float)Math.Cos(r), sin = (float)Math.Sin(r);
			return new Vector3(v.x * cos + v.z * sin, v.y, v.z * cos - v.x * sin);
		}
	}

	/// <summary>The frame loop the engine runs: scene loading, messages, timers and destruction.</summary>
	public static class Engine
	{
		internal class Timer { public Behaviour behaviour; public string method; public double due; public float rate; }

		public static readonly List<GameObject> Objects = new List<GameObject>();
		public static Action<string> SceneBuilder;
		public static string SceneName;
		internal static readonly List<Timer> Timers = new List<Timer>();
		internal static readonly List<(Object obj, double due)> Doomed = new List<(Object, double)>();
		internal static double Now;
		static string sceneToLoad;
		static bool loading;
		static double fixedTime;
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		internal static void Call(Behaviour b, string method, object arg = null)
		{
			if (b.destroyed) return;
			var key = (b.GetType(), method);
			if (!methods.TryGetValue(key, out MethodInfo m))
			{
				for (var t = b.GetType(); m == null && t != null; t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == method && x.GetParameters().Length <= 1);
				methods[key] = m;
			}
			if (m == null) return;
			try { m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { arg }); }
			catch (TargetInvocationException e) { Debug.LogError(e.InnerException); }
		}

		/// <summary>Runs Awake, OnEnable and OnDisable as the object and its children turn on and off.</summary>
		internal static void Sync(GameObject g)
		{
			if (loading || g.destroyed) return;
			foreach (var b in g.components.OfType<Behaviour>().ToArray())
			{
				if (!b.awoken && g.activeInHierarchy) { b.awoken = true; Call(b, "Awake"); }
				bool live = b.enabled && g.activeInHierarchy;
				if (live != b.live) { b.live = live; Call(b, live ? "OnEnable" : "OnDisable"); }
			}
			foreach (var child in g.transform.children.ToArray()) Sync(child.gameObject);
		}

		public static void LoadScene(string name) { sceneToLoad = name; }

		/// <summary>Clears the scene and has the host build the named one, as a scene load does.</summary>
		public static void Load(string name)
		{
			foreach (var g in Objects) g.destroyed = true;
			Objects.Clear(); Timers.Clear(); Doomed.Clear(); Physics.Touching.Clear(); GUI.Labels.Clear();
			sceneToLoad = null;
			SceneName = name;
			loading = true;
			SceneBuilder?.Invoke(name);
			loading = false;
			foreach (var g in Objects.Where(o => o.transform.parent == null).ToArray()) Sync(g);
		}

		static void Broadcast(string method)
		{
			foreach (var b in Objects.ToArray().SelectMany(g => g.components.OfType<Behaviour>().ToArray()))
			{
				if (!b.live || b.destroyed) continue;
				if (!b.started) { b.started = true; Call(b, "Start"); }
				if (method != null && b.live) Call(b, method);
			}
		}

		/// <summary>One frame at 60 frames a second of real time.</summary>
		public static void Frame()
		{
			float frameTime = Time.timeScale / 60f;
			double frameEnd = Now + frameTime;
			Broadcast(null);
			while (fixedTime + Time.fixedDeltaTime <= frameEnd)
			{
				fixedTime += Time.fixedDeltaTime;
				Now = fixedTime;
				Time.deltaTime = Time.fixedDeltaTime;
				Broadcast("FixedUpdate");
				Physics.Step(Time.fixedDeltaTime);
			}
			Now = frameEnd;
			Time.deltaTime = frameTime;
			Broadcast("Update");
			foreach (var t in Timers.Where(t => t.due <= Now).ToArray())
			{
				if (!Timers.Contains(t)) continue;
				if (t.rate > 0f) t.due += t.rate; else Timers.Remove(t);
				Call(t.behaviour, t.method);
			}
			Broadcast("LateUpdate");
			GUI.Labels.Clear();
			Broadcast("OnGUI");
			foreach (var d in Doomed.Where(d => d.due <= Now).ToArray()) { Doomed.Remove(d); Kill(d.obj); }
			if (sceneToLoad != null) Load(sceneToLoad);
		}

		/// <summary>Runs the frames of a number of seconds of real time.</summary>
		public static void Run(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds * 60f); i++) Frame();
		}

		static void Kill(Object obj)
		{
			if (obj.destroyed) return;
			obj.destroyed = true;
			if (obj is GameObject g)
			{
				foreach (var c in g.components) c.destroyed = true;
				foreach (var child in g.transform.children.ToArray()) Kill(child.gameObject);
				g.transform.parent?.children.Remove(g.transform);
				Objects.Remove(g);
			}
			else if (obj is Component c)
			{
				c.gameObject.components.Remove(c);
			}
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime;
		public static float fixedDeltaTime = 0.02f;
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public readonly Type type;
		public RequireComponent(Type type) { this.type = type; }
	}

	public static class Input
	{
		public static readonly HashSet<int> MouseButtonsHeld = new HashSet<int>();
		public static readonly HashSet<string> ButtonsHeld = new HashSet<string>();
		public static readonly Dictionary<string, float> Axes = new Dictionary<string, float>();
		/// <summary>
		/// Reads only the sets the host fills; no device is polled, unlike Unity.
		/// </summary>
		public static bool GetMouseButton(int button) { return MouseButtonsHeld.Contains(button); }
		public static bool GetButton(string buttonName) { return ButtonsHeld.Contains(buttonName); }
		public static float GetAxis(string axisName) { return Axes.TryGetValue(axisName, out float v) ? v : 0f; }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1280, where Unity reports the real screen width.
		/// </summary>
		public static int width = 1280;
		public static bool lockCursor;
	}

	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
		public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		public static int Range(int min, int max) { return max <= min ? min : random.Next(min, max); }
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Held in memory for the run only, unlike Unity, which stores PlayerPrefs on disk across
		/// runs.
		/// </summary>
		public static readonly SortedDictionary<string, int> Values = new SortedDictionary<string, int>();
		public static int GetInt(string key) { return Values.TryGetValue(key, out int v) ? v : 0; }
		public static void SetInt(string key, int value) { Values[key] = value; }
		public static void DeleteAll() { Values.Clear(); }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public class GUIStyle
	{
		public int fontSize;
		public GUIStyle() { }
		public GUIStyle(GUIStyle other) { fontSize = other.fontSize; }
	}

	public class GUISkin { public GUIStyle label = new GUIStyle(); }

	public static class GUI
	{
		public static readonly GUISkin skin = new GUISkin();
		/// <summary>The labels drawn in the last frame.</summary>
		public static readonly List<(Rect position, string text)> Labels = new List<(Rect, string)>();
		/// <summary>
		/// Draws nothing and ignores the style; the label is only recorded, where Unity draws it in
		/// the given style.
		/// </summary>
		public static void Label(Rect position, string text, GUIStyle style) { Labels.Add((position, text)); }
	}

	public static class Gizmos
	{
		public static Color color;
		/// <summary>
		/// Draws nothing, unlike Unity, which draws the line in the Scene view.
		/// </summary>
		public static void DrawLine(Vector3 from, Vector3 to) { }
	}

	public class Animator : Behaviour
	{
		/// <summary>
		/// Parameters are only stored; no state machine or animation runs, unlike Unity's Animator.
		/// </summary>
		public readonly SortedDictionary<string, object> Parameters = new SortedDictionary<string, object>();
		public void SetFloat(string name, float value) { Parameters[name] = value; }
		public void SetBool(string name, bool value) { Parameters[name] = value; }
		public void SetInteger(string name, int value) { Parameters[name] = value; }
		public float GetFloat(string name) { return Parameters.TryGetValue(name, out object v) ? (float)v : 0f; }
		public bool GetBool(string name) { return Parameters.TryGetValue(name, out object v) && (bool)v; }
		public int GetInteger(string name) { return Parameters.TryGetValue(name, out object v) ? (int)v : 0; }
	}

	public class Material
	{
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
		public Material() { }
		public Material(Material source) { colors = new Dictionary<string, Color>(source.colors); }
		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public void SetColor(string name, Color value) { colors[name] = value; }
		public Color GetColor(string name) { return colors.TryGetValue(name, out Color c) ? c : Color.white; }
	}

	public class Renderer : Component
	{
		public Material sharedMaterial = new Material();
		/// <summary>
		/// Returns the shared material itself, so a change shows on every renderer that shares it;
		/// Unity's material instead gives this renderer its own copy on first use.
		/// </summary>
		public Material material { get { return sharedMaterial; } set { sharedMaterial = value; } }
	}

	public class ParticleSystem : Component { }

	public class AudioSource : Behaviour
	{
		public bool isPlaying;
		/// <summary>
		/// isPlaying stays true once set and nothing sounds, unlike Unity, where it turns false
		/// when the clip ends.
		/// </summary>
		public void Play() { isPlaying = true; }
	}
}
