// Stand-in for the game engine (UnityEngine), with only the members that the game's scripts and
// host/ call. It runs scenes that host/ builds frame by frame and prints what a player would see;
// there is no renderer and no collision: a Rigidbody moves by its velocity, and touches are
// reported by host/.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	/// <summary>
	/// GameObject registers itself in SceneManager.objects when constructed, and every lookup,
	/// Start and Update call and rigidbody move walks that list, so a scene is whatever objects the
	/// builder creates between LoadScene clearing the list and returning.
	/// </summary>
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 right => new Vector3(1, 0, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);
		public static Vector3 back => new Vector3(0, 0, -1);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
	}

	public class Object
	{
		public string name;
		/// <summary>The first T on an active object of the loaded scene, else null.</summary>
		public static T FindObjectOfType<T>() where T : Object =>
			SceneManager.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().FirstOrDefault();
	}

	public class Material : Object { }
	public class Sprite : Object { }

	public class GameObject : Object
	{
		public readonly List<Component> components = new List<Component>();
		public readonly Transform transform;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			SceneManager.objects.Add(this);
		}
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public void SetActive(bool value)
		{
			if (value != activeSelf && !SceneManager.building)
				Console.WriteLine((value ? "shown " : "hidden ") + name);
			activeSelf = value;
		}
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Transform : Component
	{
		public Transform parent;
		public Vector3 localPosition, eulerAngles;
		public Vector3 position
		{
			// Only offsets are added here; Unity also applies the parent's rotation and scale, so
			// a rotated or scaled parent places children differently in this stub.
			get => parent == null ? localPosition : parent.position + localPosition;
			set => localPosition = parent == null ? value : value - parent.position;
		}
		public void Rotate(Vector3 eulers) => eulerAngles += eulers;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		public void Invoke(string methodName, float time) => SceneManager.After(time, () => SceneManager.Call(this, methodName), this, methodName);
		public void CancelInvoke(string methodName) => SceneManager.Cancel(this, methodName);
		public void StartCoroutine(IEnumerator routine) => SceneManager.Resume(routine);
	}

	public class AudioSource : Behaviour { public bool mute; }
	public class Animator : Behaviour { }
	public class Collider : Component { }
	public class Collision { }

	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		public bool isKinematic;
	}

	public class WaitForSeconds
	{
		public readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time
	{
		public static float timeScale = 1;
		/// <summary>Scaled: 50 frames make a second of game time at timeScale 1.</summary>
		public static float deltaTime;
	}

	public static class Input
	{
		/// <summary>The phone's tilt; host/ sets it.</summary>
		public static Vector3 acceleration;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine("log " + message);
	}

	public static class RenderSettings
	{
		public static Material skybox
		{
			set => Console.WriteLine("skybox " + value.name);
		}
	}

	public static class Application
	{
		public static int loadedLevel => Array.IndexOf(SceneManager.scenes, SceneManager.loaded);
		/// <summary>The scene is replaced at the end of the frame.</summary>
		public static void LoadLevel(string name) => SceneManager.pending = name;
		public static void LoadLevel(int index) => LoadLevel(SceneManager.scenes[index]);
		public static void OpenURL(string url) => Console.WriteLine("url " + url);
		public static void Quit()
		{
			Console.WriteLine("quit");
			SceneManager.quit = true;
		}
	}

	/// <summary>Saved values, one KEY=VALUE a line in the file that PLAYERPREFS names.</summary>
	public static class PlayerPrefs
	{
		public static string path => Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt";
		static string loadedPath;
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values()
		{
			if (loadedPath != path)
			{
				loadedPath = path;
				values = new Dictionary<string, int>();
				if (File.Exists(path))
					foreach (string[] pair in File.ReadAllLines(path).Select(l => l.Split('=')).Where(p => p.Length == 2))
						values[pair[0]] = int.Parse(pair[1]);
			}
			return values;
		}
		public static int GetInt(string key) => Values().TryGetValue(key, out int value) ? value : 0;
		public static void SetInt(string key, int value)
		{
			if (Values().TryGetValue(key, out int old) && old == value)
				return;
			values[key] = value;
			// Every change is written to the file at once, whereas Unity keeps changes in memory
			// until PlayerPrefs.Save or quit.
			File.WriteAllLines(path, values.Select(p => p.Key + "=" + p.Value));
			Console.WriteLine("pref " + key + "=" + value);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour { public string text; }
	public class Image : Behaviour { public Sprite sprite; }
}

namespace UnityEngine.SceneManagement
{
	/// <summary>Loads the scenes that host/ builds and runs their frames.</summary>
	public static class SceneManager
	{
		public static readonly string[] scenes = { "MainMenu", "LevelSelection1", "GamePlay" };
		public static Action<string> builder;
		public static List<GameObject> objects = new List<GameObject>();
		public static string loaded, pending;
		public static bool building, quit;
		static double now;
		static List<(double due, Action run, MonoBehaviour owner, string method)> timers = new List<(double, Action, MonoBehaviour, string)>();

		public static void LoadScene(string name)
		{
			foreach (MonoBehaviour script in Scripts())
				Call(script, "OnDestroy");
			objects = new List<GameObject>();
			timers.Clear();
			loaded = name;
			building = true;
			builder(name);
			building = false;
			Console.WriteLine("scene " + name);
		}

		/// <summary>
		/// One frame: Start for each script not started yet (also one that another Start shows),
		/// Update, the due Invokes and coroutines, then the rigidbodies move and a load requested
		/// in the frame happens.
		/// </summary>
		public static void Frame()
		{
			// Each frame lasts a fixed 0.02 s times timeScale, unlike Unity, where deltaTime is
			// the measured frame time.
			Time.deltaTime = 0.02f * Time.timeScale;
			now += Time.deltaTime;
			bool started;
			do
			{
				started = false;
				foreach (MonoBehaviour script in Scripts().Where(s => !s.started && s.enabled && s.gameObject.activeInHierarchy).ToList())
				{
					script.started = started = true;
					Call(script, "Start");
				}
			} while (started);
			foreach (MonoBehaviour script in Scripts().ToList())
				if (script.started && script.enabled && script.gameObject.activeInHierarchy)
					Call(script, "Update");
			foreach (var timer in timers.Where(t => t.due <= now + 1e-6).ToList())
			{
				timers.Remove(timer);
				timer.run();
			}
			foreach (Rigidbody body in objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<Rigidbody>())
				if (!body.isKinematic)
					body.transform.position += body.velocity * Time.deltaTime;
			if (pending != null)
			{
				string name = pending;
				pending = null;
				LoadScene(name);
			}
		}

		/// <summary>The physics reports that a touched b.</summary>
		public static void Touch(GameObject a, GameObject b)
		{
			Collider collider = b.GetComponent<Collider>() ?? b.AddComponent<Collider>();
			foreach (MonoBehaviour script in a.components.OfType<MonoBehaviour>().Where(s => s.gameObject.activeInHierarchy).ToList())
			{
				// Both messages go to every script of a and none to b, whereas Unity sends
				// OnTriggerEnter only when a trigger collider is involved, OnCollisionEnter
				// otherwise, and sends them to both objects.
				Call(script, "OnCollisionEnter", new Collision());
				Call(script, "OnTriggerEnter", collider);
			}
		}

		static IEnumerable<MonoBehaviour> Scripts() => objects.SelectMany(o => o.components).OfType<MonoBehaviour>();

		internal static void After(float seconds, Action run, MonoBehaviour owner = null, string method = null) => timers.Add((now + seconds, run, owner, method));
		internal static void Cancel(MonoBehaviour owner, string method) => timers.RemoveAll(t => t.owner == owner && t.method == method);

		/// <summary>Runs a script's method, if it has one; an exception is logged, as the engine does.</summary>
		public static void Call(object script, string method, params object[] args)
		{
			MethodInfo info = script.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (info != null)
				Safely(() => info.Invoke(script, args));
		}

		/// <summary>Runs a coroutine up to its next yield and schedules the rest.</summary>
		internal static void Resume(IEnumerator routine) => Safely(() =>
		{
			if (routine.MoveNext())
				After(routine.Current is WaitForSeconds wait ? wait.seconds : 0, () => Resume(routine));
		});

		static void Safely(Action run)
		{
			try
			{
				run();
			}
			catch (Exception e)
			{
				Exception error = e is TargetInvocationException ? e.InnerException : e;
				Console.WriteLine("log " + error.GetType().Name + ": " + error.Message);
			}
		}
	}
}
