// Stand-in for the Unity engine, the host of the game's scripts: only the members the scripts call, plus PlayerLoop,
// which does the engine's frame loop for the example and the tests. Its maths hand on to System.Numerics.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		/// <summary>
		/// Only a null reference is false here; in Unity a destroyed object is false too.
		/// </summary>
		public static implicit operator bool(Object o) => o != null;
		public override string ToString() => name;
	}

	public class GameObject : Object
	{
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public Transform transform;
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this, name = name };
			all.Add(this);
		}

		public void SetActive(bool value)
		{
			bool was = activeSelf;
			activeSelf = value;
			// Deactivating calls no OnDisable here, unlike Unity.
			if (value && !was)
				foreach (var c in components.ToArray())
					Call(c, "OnEnable");
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this, name = name };
			components.Add(c);
			// Awake runs at once here even on an inactive object; Unity waits until the object is
			// first activated.
			Call(c, "Awake");
			if (activeSelf)
				Call(c, "OnEnable");
			return c;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		/// <summary>
		/// With no receiving method, nothing happens here; Unity's default options log an error
		/// instead.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (var c in components.ToArray())
				Call(c, methodName, value);
		}

		internal static IEnumerable<Component> Live => all.Where(g => g.activeSelf).SelectMany(g => g.components);

		public static GameObject Find(string name) => all.Find(g => g.activeSelf && g.name == name);
		public static GameObject FindWithTag(string tag) => all.Find(g => g.activeSelf && g.tag == tag);

		internal static void Call(object target, string method, params object[] args) =>
			target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, args);
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
		public void Invoke(string methodName, float time) => PlayerLoop.invokes.Add((Time.time + time, this, methodName));
		public static void print(object message) => Debug.Log(message);
	}

	public class Transform : Component
	{
		public Vector3 position, localScale = new Vector3(1, 1, 1);
		public Quaternion rotation = Quaternion.identity;
		/// <summary>
		/// No parent is applied: setting parent moves nothing here, whereas in Unity a transform
		/// follows its parent.
		/// </summary>
		public Transform parent;
		public Vector3 up => rotation * new Vector3(0, 1, 0);
		public Vector3 TransformPoint(Vector3 p) => position + rotation * new Vector3(p.N * localScale.N);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		internal Vector3(N.Vector3 v) : this(v.X, v.Y, v.Z) { }
		internal N.Vector3 N => new N.Vector3(x, y, z);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.N + b.N);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.N - b.N);
		public static Vector3 operator -(Vector3 a) => new Vector3(-a.N);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.N * d);
		public override string ToString() => FormattableString.Invariant($"({x}, {y}, {z})");
	}

	public struct Quaternion
	{
		internal N.Quaternion q;
		public static Quaternion identity => new Quaternion { q = N.Quaternion.Identity };
		public static Quaternion Euler(float x, float y, float z) =>
			new Quaternion { q = N.Quaternion.CreateFromYawPitchRoll(y * MathF.PI / 180, x * MathF.PI / 180, z * MathF.PI / 180) };
		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion { q = a.q * b.q };
		public static Vector3 operator *(Quaternion a, Vector3 v) => new Vector3(N.Vector3.Transform(v.N, a.q));
		public override string ToString() => q.ToString();
	}

	// Host: an axis-aligned box of this size around the object's position.
	public class Collider : Component
	{
		public Vector3 size;
	}

	public class WheelCollider : Collider
	{
		public Vector3 center;
		public float radius, suspensionDistance, rpm, steerAngle;
	}

	public class Collision
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
	}

	public struct RaycastHit
	{
		public Vector3 point;
	}

	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default;
			float best = float.MaxValue;
			var d = N.Vector3.Normalize(direction.N);
			foreach (var c in GameObject.Live.OfType<Collider>().Where(c => !(c is WheelCollider)))
			{
				var t1 = (c.transform.position.N - c.size.N / 2 - origin.N) / d;
				var t2 = (c.transform.position.N + c.size.N / 2 - origin.N) / d;
				var near = N.Vector3.Min(t1, t2);
				var far = N.Vector3.Max(t1, t2);
				// A ray that starts inside a box hits it at the origin here, because enter clamps
				// to 0; Unity's Raycast skips colliders that contain the origin.
				float enter = Math.Max(0, Math.Max(near.X, Math.Max(near.Y, near.Z)));
				if (enter <= Math.Min(far.X, Math.Min(far.Y, far.Z)) && enter <= maxDistance && enter < best)
				{
					best = enter;
					hitInfo.point = new Vector3(origin.N + d * enter);
				}
			}
			return best <= maxDistance;
		}
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) =>
			Debug.Log("Sound " + clip.name + " at " + position + (AudioListener.volume == 0 ? " (muted)" : ""));
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public static class Resources
	{
		public static Object Load(string path)
		{
			var dir = Path.Combine(AppContext.BaseDirectory, "Resources");
			// Any file named path in a Resources folder beside the program loads, and it always
			// loads as an AudioClip.
			return Directory.Exists(dir) && Directory.GetFiles(dir, path + ".*").Length > 0 ? new AudioClip { name = path } : null;
		}
	}

	public static class Time
	{
		public static float timeScale = 1, deltaTime, time;
	}

	// No scene files exist: a load records and prints the level, numbered in the order levels are first loaded.
	public static class Application
	{
		static List<string> levels = new List<string>();
		public static int loadedLevel => levels.IndexOf(loadedLevelName);
		public static string loadedLevelName { get; private set; }

		public static void LoadLevel(string name)
		{
			if (!levels.Contains(name))
				levels.Add(name);
			loadedLevelName = name;
			Debug.Log("Level " + loadedLevel + " loaded: " + name);
		}

		public static void LoadLevel(int index) => LoadLevel(levels[index]);
		public static void OpenURL(string url) => Debug.Log("Open " + url);
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Prefs are held in memory only, so nothing persists between runs, unlike Unity's saved
		/// prefs.
		/// </summary>
		static Dictionary<string, object> prefs = new Dictionary<string, object>();
		public static void SetInt(string key, int value) => prefs[key] = value;
		public static int GetInt(string key, int defaultValue = 0) => prefs.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
		public static void SetString(string key, string value) => prefs[key] = value;
		public static string GetString(string key, string defaultValue = "") => prefs.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
		public static bool HasKey(string key) => prefs.ContainsKey(key);
		public static void DeleteAll() => prefs.Clear();
	}

	public static class Random
	{
		static System.Random random = new System.Random();
		public static int Range(int min, int max) => random.Next(min, max);
	}

	public class GUIText : Component
	{
		public string text;
	}

	public class Texture : Object { }

	public class GUITexture : Component
	{
		public Texture texture;
	}

	// The sign-in service's screens: only printed.
	public static class Social
	{
		public static void ShowAchievementsUI() => Debug.Log("Achievements UI opened");
		public static void ShowLeaderboardUI() => Debug.Log("Leaderboard UI opened");
	}

	// Host, not a Unity API: the engine's frame loop at 1/60 s a frame.
	public static class PlayerLoop
	{
		internal static List<(float at, MonoBehaviour target, string method)> invokes = new List<(float, MonoBehaviour, string)>();

		public static void Run(int frames)
		{
			for (int f = 0; f < frames; f++)
			{
				Time.deltaTime = Time.timeScale / 60;
				Time.time += Time.deltaTime;
				var live = GameObject.Live.OfType<MonoBehaviour>().ToList();
				foreach (var b in live.Where(b => !b.started && b.gameObject.activeSelf))
				{
					b.started = true;
					GameObject.Call(b, "Start");
				}
				foreach (var b in live.Where(b => b.gameObject.activeSelf))
					GameObject.Call(b, "Update");
				foreach (var i in invokes.Where(i => i.at <= Time.time).ToList())
				{
					invokes.Remove(i);
					GameObject.Call(i.target, i.method);
				}
			}
		}

		public static void Reset()
		{
			GameObject.all.Clear();
			invokes.Clear();
			Time.time = Time.deltaTime = 0;
			Time.timeScale = 1;
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}

	public class Image : Component
	{
		public float fillAmount = 1;
	}
}

namespace UnityEngine.SceneManagement
{
	public class SceneManager { }
}
