// Stand-in for the Unity player loop: scene loading, the order of a frame, game time, input,
// the screen, logging, Application and PlayerPrefs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Each call to Frame runs one frame in a fixed order. It first applies a pending scene load,
	/// then runs FixedUpdate, physics, Start for new scripts, Update, invokes, coroutines,
	/// animation, nav agents, LateUpdate, OnWillRenderObject and OnGUI. Destroys that are due are
	/// carried out last, before the frame count advances and input is reset. Loading a scene
	/// destroys every root object and runs the scene's builder, with Awake held back until the
	/// build finishes.
	/// </summary>
	internal static class Runtime
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<MonoBehaviour> pendingAwake = new List<MonoBehaviour>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly List<KeyValuePair<Object, float>> delayedDestroy = new List<KeyValuePair<Object, float>>();
		internal static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		internal static bool loading;
		internal static string sceneName = "", pendingScene;
		internal static AsyncOperation pendingAsync;

		static IEnumerable<MonoBehaviour> Live() { return behaviours.ToArray().Where(b => b.live && b.enabled && !b.destroyed); }
		static void Call(string message)
		{
			foreach (var b in Live()) if (b.started) b.Send(message);
		}

		// Every object of the scene is destroyed at once, with what was due to be destroyed later.
		internal static void DestroyScene()
		{
			foreach (var go in objects.ToArray()) if (go.transform.parent == null) go.DestroyNow();
			destroyQueue.Clear();
			delayedDestroy.Clear();
		}

		internal static void Load(string name)
		{
			if (!builders.TryGetValue(name, out Action build)) { Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings"); return; }
			DestroyScene();
			sceneName = name;
			loading = true;
			try { build(); }
			finally { loading = false; }
			var awake = pendingAwake.ToArray();
			pendingAwake.Clear();
			foreach (var b in awake) if (b.gameObject.activeInHierarchy) b.Activated();
		}

		internal static void Frame()
		{
			if (pendingScene != null) { string s = pendingScene; pendingScene = null; Load(s); }
			if (pendingAsync != null && pendingAsync.allowSceneActivation) { var a = pendingAsync; pendingAsync = null; Load(a.scene); a.isDone = true; }
			// FixedUpdate runs exactly once per frame here, whereas Unity may run it zero or
			// several times depending on elapsed time.
			Call("FixedUpdate");
			Physics.Step();
			foreach (var b in Live()) if (!b.started) { b.started = true; b.Send("Start"); }
			Call("Update");
			foreach (var b in Live()) if (b.started) b.RunInvokes();
			foreach (var b in behaviours.ToArray()) if (b.live && !b.destroyed) b.RunCoroutines();
			Animation.StepAll();
			foreach (var go in objects.ToArray())
				if (go.activeInHierarchy && go.GetComponent<NavMeshAgent>() is NavMeshAgent agent && agent.enabled) agent.Step();
			Call("LateUpdate");
			foreach (var b in Live()) if (b.started && b.GetComponent<Renderer>() != null) b.Send("OnWillRenderObject");
			GUI.drawn.Clear();
			Call("OnGUI");
			foreach (var d in delayedDestroy.ToArray()) if (Time.time >= d.Value) { delayedDestroy.Remove(d); destroyQueue.Add(d.Key); }
			foreach (var o in destroyQueue.ToArray()) o.DestroyNow();
			destroyQueue.Clear();
			Time.frameCount++;
			Input.EndFrame();
		}
	}

	public static class Time
	{
		public static int frameCount;
		/// <summary>
		/// Every frame lasts exactly 1/60 s and time is frameCount times that, so timing here is
		/// fixed, unlike Unity, where it follows real frame time.
		/// </summary>
		public static float deltaTime { get { return 1f / 60f; } }
		public static float smoothDeltaTime { get { return deltaTime; } }
		public static float fixedDeltaTime { get { return deltaTime; } }
		public static float time { get { return frameCount * deltaTime; } }
		public static float realtimeSinceStartup { get { return time; } }
	}

	public enum KeyCode { None, A, D, S, W, Escape, Space, Return, LeftArrow, RightArrow, UpArrow, DownArrow }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>(), keysDown = new HashSet<KeyCode>();
		internal static bool mouse, mouseDown, mouseUp;
		public static Vector3 mousePosition;
		public static Touch[] touches = new Touch[0];
		public static bool GetKey(KeyCode k) { return keys.Contains(k); }
		public static bool GetKeyDown(KeyCode k) { return keysDown.Contains(k); }
		public static bool anyKeyDown { get { return keysDown.Count > 0 || mouseDown; } }
		/// <summary>
		/// Only mouse button 0 exists in this stub; any other button number reads false.
		/// </summary>
		public static bool GetMouseButton(int b) { return b == 0 && mouse; }
		public static bool GetMouseButtonDown(int b) { return b == 0 && mouseDown; }
		public static bool GetMouseButtonUp(int b) { return b == 0 && mouseUp; }
		internal static void EndFrame()
		{
			// Held keys are cleared along with new presses, so GetKey is true only in the frame a
			// key is set, unlike Unity, where it stays true while the key is held.
			keys.Clear();
			keysDown.Clear();
			mouseDown = mouseUp = false;
		}
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;
	}

	public static class Debug
	{
		public static TextWriter output = Console.Out;
		public static void Log(object message) { output.WriteLine(message); }
		public static void LogWarning(object message) { output.WriteLine("Warning: " + message); }
		public static void LogError(object message) { output.WriteLine("Error: " + message); }
		public static void LogException(Exception e) { output.WriteLine("Exception: " + e); }
	}

	public class AsyncOperation : YieldInstruction
	{
		internal string scene;
		public bool isDone;
		public bool allowSceneActivation = true;
		public float progress { get { return isDone ? 1 : 0.9f; } }
	}

	public static class Application
	{
		internal static bool quit;
		public static void LoadLevel(string name) { Runtime.pendingScene = name; }
		public static AsyncOperation LoadLevelAsync(string name)
		{
			var op = new AsyncOperation { scene = name };
			Runtime.pendingAsync = op;
			return op;
		}
		public static void OpenURL(string url) { Debug.Log("Device: open URL " + url); }
		public static void Quit() { Debug.Log("Application quit"); quit = true; }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;
		static string file { get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? ".playerprefs"; } }
		static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, string>();
					if (File.Exists(file))
						foreach (string line in File.ReadAllLines(file))
						{
							int i = line.IndexOf('=');
							if (i > 0) values[Uri.UnescapeDataString(line.Substring(0, i))] = Uri.UnescapeDataString(line.Substring(i + 1));
						}
				}
				return values;
			}
		}
		static string Get(string key) { return Values.TryGetValue(key, out string v) ? v : null; }
		static void Set(string key, string value)
		{
			Values[key] = value;
			Save();
		}
		public static void Save() { File.WriteAllLines(file, Values.Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value))); }
		public static void DeleteAll() { Values.Clear(); Save(); }
		public static int GetInt(string key, int defaultValue = 0) { return int.TryParse(Get(key), out int v) ? v : defaultValue; }
		public static void SetInt(string key, int value) { Set(key, value.ToString()); }
		public static float GetFloat(string key, float defaultValue = 0) { return float.TryParse(Get(key), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float v) ? v : defaultValue; }
		public static void SetFloat(string key, float value) { Set(key, value.ToString("R", System.Globalization.CultureInfo.InvariantCulture)); }
		public static string GetString(string key, string defaultValue = "") { return Get(key) ?? defaultValue; }
		public static void SetString(string key, string value) { Set(key, value); }
		internal static void Reload() { values = null; }
	}
}

namespace UnityEngine.SceneManagement { internal static class SceneNamespace { } }
namespace UnityEngine.EventSystems
{
	public class UIBehaviour : MonoBehaviour { }
	public class BaseEventData { }
}
