// Stand-in for the Unity engine's player loop (UnityEngine): script messages, coroutines and invokes,
// game time, input, scene loading, PlayerPrefs and Application. Engine holds the hooks by which the
// start program plays the host's part: the build order of scenes, frames, key presses and trigger contacts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		internal readonly List<(IEnumerator routine, object wait, double until, int frame)> routines = new List<(IEnumerator, object, double, int)>();
		internal readonly List<(string method, double at, float repeat)> invokes = new List<(string, double, float)>();

		/// <summary>
		/// Returns nothing here, where Unity's StartCoroutine returns a Coroutine that can be
		/// yielded or stopped.
		/// </summary>
		public void StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Engine.Send(this, methodName));

		// A coroutine runs to its first yield at once.
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine != null)
				Step(routine);
		}

		internal void Step(IEnumerator routine)
		{
			try
			{
				if (!routine.MoveNext())
					return;
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e);
				return;
			}
			var wait = routine.Current;
			routines.Add((routine, wait, Engine.time + (wait is WaitForSeconds w ? w.seconds : 0), Engine.frame));
		}

		public void Invoke(string methodName, float time) => invokes.Add((methodName, Engine.time + time, -1));
		public void InvokeRepeating(string methodName, float time, float repeatRate) => invokes.Add((methodName, Engine.time + time, repeatRate));
		public void CancelInvoke(string methodName) => invokes.RemoveAll(i => i.method == methodName);
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class AsyncOperation
	{
		internal readonly string scene;
		internal AsyncOperation(string scene) { this.scene = scene; }
		public bool allowSceneActivation = true;
		public bool isDone { get; internal set; }
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime;
	}

	public static class Input
	{
		/// <summary>
		/// True only for the key the start program pressed, and for the whole next frame; Unity
		/// reads the real input device.
		/// </summary>
		public static bool GetKeyDown(KeyCode key) => Engine.key == key;
	}

	public static class Application
	{
		public static int loadedLevel => Engine.loaded;
		public static void LoadLevel(string name) => Engine.next = name;
		public static void LoadLevel(int index) => Engine.next = Engine.scenes[index].name;

		public static AsyncOperation LoadLevelAsync(string name)
		{
			var op = new AsyncOperation(name);
			Engine.loads.Add(op);
			return op;
		}

		/// <summary>
		/// Prints the URL instead of opening it as Unity does.
		/// </summary>
		public static void OpenURL(string url) => Console.WriteLine("url: " + url);

		/// <summary>
		/// Sets Engine.quit so the start program's loop ends, where Unity ends the player.
		/// </summary>
		public static void Quit()
		{
			Console.WriteLine("quit");
			Engine.quit = true;
		}
	}

	// Ints and strings, each key holding one type as in Unity; every change is written to path.
	public static class PlayerPrefs
	{
		public static string path;
		static Dictionary<string, object> values;

		static Dictionary<string, object> Values
		{
			get
			{
				if (values != null)
					return values;
				values = new Dictionary<string, object>();
				if (path != null && File.Exists(path))
					foreach (var line in File.ReadAllLines(path).Where(l => l.Contains('=')))
					{
						string key = line.Substring(0, line.IndexOf('=')), value = line.Substring(key.Length + 1);
						values[key] = value.StartsWith("\"") ? value.Trim('"') : int.Parse(value);
					}
				return values;
			}
		}

		public static bool HasKey(string key) => Values.ContainsKey(key);
		public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
		public static string GetString(string key, string defaultValue = "") => Values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
		public static void SetInt(string key, int value) => Set(key, value);
		public static void SetString(string key, string value) => Set(key, value);

		static void Set(string key, object value)
		{
			Values[key] = value;
			if (path != null)
				File.WriteAllLines(path, values.OrderBy(p => p.Key, StringComparer.Ordinal)
					.Select(p => p.Key + "=" + (p.Value is string s ? "\"" + s + "\"" : p.Value)));
		}
	}

	public static class Engine
	{
		public const float step = 0.02f;
		public static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(Object obj, double at)> destroys = new List<(Object, double)>();
		internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
		internal static double time;
		internal static int frame, loaded;
		internal static string next;
		internal static KeyCode? key;
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		public static bool quit { get; internal set; }
		public static string scene => scenes[loaded].name;
		public static IEnumerable<GameObject> Objects => objects;

		public static void Press(KeyCode k) => key = k;

		// The two objects meet: each one's scripts get OnTriggerEnter with the other's Collider.
		public static void Touch(GameObject a, GameObject b)
		{
			Scripts(a).ForEach(s => Send(s, "OnTriggerEnter", b.GetComponent<Collider>()));
			Scripts(b).ForEach(s => Send(s, "OnTriggerEnter", a.GetComponent<Collider>()));
		}

		// Destroys the scene's objects, creates the named scene's, then Awake and OnEnable for all of them
		// before any Start.
		public static void Load(string name)
		{
			int index = scenes.FindIndex(s => s.name == name);
			if (index < 0)
			{
				Console.Error.WriteLine("Scene '" + name + "' is not in the build order");
				return;
			}
			objects.ForEach(o => o.destroyed = true);
			objects.Clear();
			destroys.Clear();
			loads.Clear();
			loaded = index;
			Console.WriteLine("scene: " + name);
			scenes[index].build();
			objects.Where(o => o.transform.parent is null && o.activeSelf).ToList().ForEach(Enable);
			StartAll();
		}

		// Start runs once before a script's first Update: right after its scene loads, or at the next frame.
		static void StartAll()
		{
			foreach (var s in Running())
				if (!s.started && s && s.gameObject.activeInHierarchy)
				{
					s.started = true;
					Send(s, "Start");
				}
		}

		public static void Frame()
		{
			frame++;
			// Each frame is a fixed 0.02 s of game time times timeScale with exactly one
			// FixedUpdate, where Unity's deltaTime follows real frame time and FixedUpdate may run
			// several times a frame or not at all.
			Time.deltaTime = step * Time.timeScale;
			time += Time.deltaTime;
			StartAll();
			Each("FixedUpdate");
			Each("Update");
			foreach (var s in Running())
			{
				foreach (var i in s.invokes.Where(i => i.at <= time + 1e-6).ToList())
				{
					s.invokes.Remove(i);
					if (i.repeat >= 0)
						s.invokes.Add((i.method, i.at + i.repeat, i.repeat));
					if (s && s.gameObject.activeInHierarchy)
						Send(s, i.method);
				}
				foreach (var r in s.routines.ToList())
					if (s.routines.Contains(r) && (r.wait is AsyncOperation op ? op.isDone : r.wait is WaitForSeconds ? r.until <= time + 1e-6 : r.frame < frame))
					{
						s.routines.Remove(r);
						s.Step(r.routine);
					}
			}
			Each("OnGUI");

			key = null;
			var ready = loads.FirstOrDefault(op => op.allowSceneActivation);
			if (ready != null)
			{
				// An async load completes at the end of the first frame its activation is allowed,
				// with no loading time, unlike Unity's.
				ready.isDone = true;
				next = ready.scene;
			}
			foreach (var d in destroys.Where(d => d.at <= time + 1e-6).ToList())
			{
				destroys.Remove(d);
				Remove(d.obj);
			}
			if (next != null)
			{
				string name = next;
				next = null;
				Load(name);
			}
		}

		static List<MonoBehaviour> Scripts(GameObject go) => go.components.OfType<MonoBehaviour>().ToList();
		static List<MonoBehaviour> Running() => objects.Where(o => o.activeInHierarchy).SelectMany(Scripts).Where(s => s.awoken).ToList();

		static void Each(string message)
		{
			foreach (var s in Running())
				if (s.started && s && s.gameObject.activeInHierarchy)
					Send(s, message);
		}

		internal static void Enable(GameObject go)
		{
			foreach (var s in Scripts(go))
			{
				if (!s.awoken)
				{
					s.awoken = true;
					Send(s, "Awake");
				}
				Send(s, "OnEnable");
			}
			go.transform.children.Where(c => c.gameObject.activeSelf).ToList().ForEach(c => Enable(c.gameObject));
		}

		// Coroutines end when their object leaves the hierarchy.
		internal static void Disable(GameObject go)
		{
			Scripts(go).ForEach(s => s.routines.Clear());
			go.transform.children.ForEach(c => Disable(c.gameObject));
		}

		static void Remove(Object obj)
		{
			if (!obj)
				return;
			obj.destroyed = true;
			if (obj is Component c)
				c.gameObject.components.Remove(c);
			if (obj is GameObject go)
			{
				go.transform.parent = null;
				void Drop(GameObject g)
				{
					g.destroyed = true;
					objects.Remove(g);
					g.transform.children.ForEach(t => Drop(t.gameObject));
				}
				Drop(go);
			}
		}

		// Calls a script's message by name, private ones too; an exception goes to standard error.
		internal static object Send(MonoBehaviour script, string message, object arg = null)
		{
			var type = script.GetType();
			if (!methods.TryGetValue((type, message), out var m))
				methods[(type, message)] = m = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try
			{
				return m?.Invoke(script, m.GetParameters().Length == 0 ? null : new[] { arg });
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine(e.InnerException);
				return null;
			}
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string sceneName) => Application.LoadLevel(sceneName);
	}
}
