// Stands in for the game engine's frame loop and its services: the scene list and level loading,
// Time, the log, saved preferences, the screen and the cursor.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	// Runs frames for the host and the tests.
	public static class PlayerLoop
	{
		static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> messages = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();

		// One frame of 1/60 s; true when a level was loaded at its end.
		public static bool Step()
		{
			Time.BeginFrame();
			Input.BeginFrame();
			Awake();
			Start();
			Send("Update");
			Physics.TriggerContacts();
			Physics.MoveBodies();
			Send("LateUpdate");
			Send("OnGUI");
			Object.RunDueDestroys();
			Input.EndFrame();
			return Application.LoadPendingLevel();
		}

		// Until none is left: every script newly active in the hierarchy.
		static void Awake()
		{
			while (true) {
				List<MonoBehaviour> waiting = Object.Active<MonoBehaviour>().FindAll(script => !script.awoken);
				if (waiting.Count == 0)
					return;
				foreach (MonoBehaviour script in waiting) {
					if (script.awoken || script.destroyed || !script.gameObject.activeInHierarchy)
						continue;
					script.awoken = true;
					Call(script, "Awake");
				}
			}
		}

		static void Start()
		{
			foreach (MonoBehaviour script in Object.Active<MonoBehaviour>()) {
				if (script.awoken && !script.started && Live(script)) {
					script.started = true;
					Call(script, "Start");
				}
			}
		}

		static void Send(string message)
		{
			foreach (MonoBehaviour script in Object.Active<MonoBehaviour>())
				if (script.started && Live(script))
					Call(script, message);
		}

		static bool Live(MonoBehaviour script)
		{
			return !script.destroyed && script.enabled && script.gameObject.activeInHierarchy;
		}

		// OnTriggerEnter(other) on every script of the object.
		internal static void SendTriggerEnter(GameObject go, Collider other)
		{
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour && !c.destroyed)
					Call((MonoBehaviour)c, "OnTriggerEnter", other);
		}

		// Calls the message method where the script's class (or a base class) declares it; an
		// exception goes to the log and the frame goes on.
		static void Call(MonoBehaviour script, string message, params object[] args)
		{
			MethodInfo method = Find(script.GetType(), message, args.Length);
			if (method == null)
				return;
			try {
				method.Invoke(script, args);
			} catch (TargetInvocationException e) {
				Exception inner = e.InnerException;
				Debug.Log("Exception: " + inner.GetType().Name + ": " + inner.Message + "\n" + inner.StackTrace);
			}
		}

		static MethodInfo Find(Type type, string message, int parameters)
		{
			var key = new KeyValuePair<Type, string>(type, message);
			MethodInfo found;
			if (messages.TryGetValue(key, out found))
				return found;
			for (Type t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == message && m.GetParameters().Length == parameters)
						found = m;
			messages[key] = found;
			return found;
		}
	}

	public static class Application
	{
		static readonly List<string> levelNames = new List<string>();
		static readonly List<Action> levelBuilds = new List<Action>();
		static int pendingLevel = -1;

		public static string loadedLevelName { get; private set; } = "";
		public static int loadedLevel { get; private set; }
		public static bool quitRequested { get; private set; }

		// Registers a scene in build order; the same name again replaces its build.
		public static void AddLevel(string name, Action build)
		{
			int index = IndexOf(name);
			if (index >= 0) {
				levelBuilds[index] = build;
			} else {
				levelNames.Add(name);
				levelBuilds.Add(build);
			}
		}

		static int IndexOf(string name)
		{
			return levelNames.FindIndex(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
		}

		// Loads at the end of the frame; names match whatever their case.
		public static void LoadLevel(string name)
		{
			int index = IndexOf(name);
			if (index < 0)
				Debug.Log("Level '" + name + "' is not registered");
			else
				LoadLevel(index);
		}

		public static void LoadLevel(int index) { pendingLevel = index; }

		public static float GetStreamProgressForLevel(string name) { return IndexOf(name) >= 0 ? 1 : 0; }

		public static void Quit() { quitRequested = true; }

		internal static bool LoadPendingLevel()
		{
			if (pendingLevel < 0)
				return false;
			int index = pendingLevel;
			pendingLevel = -1;
			GameObject.DestroyScene();
			loadedLevel = index;
			loadedLevelName = levelNames[index];
			levelBuilds[index]();
			return true;
		}
	}

	public static class Time
	{
		static double now;

		// 1/60 s times timeScale, fixed for the frame.
		public static float deltaTime { get; private set; } = 1 / 60f;
		public static float time { get { return (float)now; } }
		public static float timeScale = 1;

		internal static void BeginFrame()
		{
			deltaTime = 1 / 60f * timeScale;
			now += deltaTime;
		}
	}

	public static class Debug
	{
		// The log is standard error.
		public static void Log(object message) { Console.Error.WriteLine(message); }
	}

	// Kept in memory; a missing key reads 0.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key)
		{
			object value;
			return values.TryGetValue(key, out value) && value is int ? (int)value : 0;
		}

		public static void SetInt(string key, int value) { values[key] = value; }

		public static float GetFloat(string key)
		{
			object value;
			return values.TryGetValue(key, out value) && value is float ? (float)value : 0;
		}

		public static void SetFloat(string key, float value) { values[key] = value; }

		public static void DeleteAll() { values.Clear(); }
	}

	public static class Screen
	{
		public static int width = 1920;
		public static int height = 1080;
	}

	public enum CursorLockMode { None, Locked }

	public static class Cursor
	{
		public static bool visible = true;
		public static CursorLockMode lockState;
	}
}
