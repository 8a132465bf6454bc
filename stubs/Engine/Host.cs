// Stand-in for the Unity player itself: the host registers a builder for each scene, starts one,
// and drives frames and input from a script of lines; `screen` prints what a player would see.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine.UI;

namespace UnityEngine
{
	public static class Host
	{
		public static void Register(string scene, Action build) { Runtime.builders[scene] = build; }

		// A prefab: an object kept out of the running scene; instances made from it are live.
		public static GameObject Prefab(string name) { return new GameObject(name) { isPrefab = true }; }

		public static string scene { get { return Runtime.sceneName; } }
		public static bool quit { get { return Application.quit; } }

		// Clears the running scene, time and input, so that a test starts as the program does.
		public static void Reset()
		{
			Runtime.DestroyScene();
			Runtime.objects.Clear();
			Runtime.behaviours.Clear();
			Runtime.pendingAwake.Clear();
			Runtime.pendingScene = null;
			Runtime.pendingAsync = null;
			Runtime.sceneName = "";
			Time.frameCount = 0;
			Input.EndFrame();
			Input.mouse = false;
			Application.quit = false;
			PlayerPrefs.Reload();
		}

		public static void Load(string name) { Runtime.Load(name); }
		public static void Frames(int n) { for (int i = 0; i < n && !Application.quit; i++) Runtime.Frame(); }
		/// <summary>
		/// Time moves only in whole frames of Time.deltaTime, so the seconds are rounded to the
		/// nearest number of frames.
		/// </summary>
		public static void Seconds(float s) { Frames(Mathf.RoundToInt(s / Time.deltaTime)); }

		// The key is down on the first frame and held for the given seconds (one frame at least).
		public static void Key(KeyCode k, float seconds = 0)
		{
			int frames = Math.Max(1, Mathf.RoundToInt(seconds / Time.deltaTime));
			Input.keysDown.Add(k);
			for (int i = 0; i < frames; i++)
			{
				Input.keys.Add(k);
				Frames(1);
			}
		}
		public static void Tap(float x, float y)
		{
			Press(x, y);
			Release();
		}
		public static void Swipe(float x1, float y1, float x2, float y2)
		{
			Press(x1, y1);
			Input.mousePosition = new Vector3(x2, y2, 0);
			Frames(1);
			Release();
		}
		public static void Press(float x, float y)
		{
			Input.mousePosition = new Vector3(x, y, 0);
			Input.mouse = Input.mouseDown = true;
			Frames(1);
		}
		public static void Release()
		{
			Input.mouse = false;
			Input.mouseUp = true;
			Frames(1);
		}

		/// <summary>
		/// A click here needs no pointer or raycast: an enabled Button's onClick is invoked at
		/// once, and otherwise OnClick and OnMouseDown are sent to the object's live scripts. In
		/// Unity, a click goes through the EventSystem, and OnMouseDown comes only from a collider
		/// under the mouse.
		/// </summary>
		public static void Click(string name)
		{
			GameObject go = GameObject.Find(name);
			if (go == null) { Debug.Log("click: no active object " + name); return; }
			Button b = go.GetComponent<Button>();
			if (b != null && b.enabled)
			{
				if (b.interactable) b.onClick.Invoke();
				else Debug.Log("click: " + name + " is disabled");
				return;
			}
			foreach (var c in go.components.ToArray())
				if (c is MonoBehaviour mb && mb.live) { mb.Send("OnClick"); mb.Send("OnMouseDown"); }
		}

		// Calls the method on the object's scripts, as SendMessage does, and prints what it returns.
		public static void Send(string name, string method)
		{
			GameObject go = GameObject.Find(name);
			if (go == null) { Debug.Log("send: no active object " + name); return; }
			foreach (var c in go.components.ToArray())
				if (c is MonoBehaviour mb && mb.live && mb.Has(method))
				{
					object r = mb.Send(method);
					if (r != null) Debug.Log(name + " " + method + ": " + r);
				}
		}

		public static void SetToggle(string name, bool on)
		{
			GameObject go = GameObject.Find(name);
			Toggle t = go != null ? go.GetComponent<Toggle>() : null;
			if (t == null) Debug.Log("toggle: no active toggle " + name);
			else t.isOn = on;
		}

		public static string Where(string name)
		{
			GameObject go = GameObject.Find(name);
			if (go == null) return name + ": not found";
			Vector3 p = go.transform.position;
			Animation a = go.GetComponent<Animation>();
			string clip = a != null && a.enabled ? a.PlayingClip() : null;
			Camera cam = go.GetComponent<Camera>();
			return string.Format(CultureInfo.InvariantCulture, "{0}: ({1:F2}, {2:F2}, {3:F2}) yaw {4:F0}{5}{6}", name, p.x, p.y, p.z, go.transform.eulerAngles.y, clip != null ? " playing " + clip : "",
				cam != null ? " camera rect " + cam.rect + " size " + cam.orthographicSize.ToString("F2", CultureInfo.InvariantCulture) : "");
		}

		public static string ScreenText()
		{
			var sb = new StringBuilder("scene " + Runtime.sceneName + "\n");
			foreach (var go in Runtime.objects.ToArray())
			{
				if (!go.activeInHierarchy) continue;
				foreach (var c in go.components)
				{
					if (c is Behaviour be && !be.enabled) continue;
					switch (c)
					{
						case Text t: sb.Append(go.name + ": " + t.text + "\n"); break;
						case RawImage r when r.texture != null: sb.Append("picture " + go.name + ": " + r.texture.name + "\n"); break;
						case Image i when i.sprite != null: sb.Append("picture " + go.name + ": " + i.sprite.texture.name + "\n"); break;
						case TextMesh tm: sb.Append(go.name + ": " + tm.text + "\n"); break;
						case Toggle tg: sb.Append("toggle " + go.name + ": " + (tg.isOn ? "on" : "off") + "\n"); break;
						case Slider s: sb.Append("slider " + go.name + ": " + s.value.ToString("F2", CultureInfo.InvariantCulture) + "\n"); break;
						case Button b: sb.Append("button " + go.name + (b.interactable ? "" : " (disabled)") + "\n"); break;
						case AudioSource a when a.isPlaying: sb.Append("audio " + go.name + ": " + (a.clip != null ? a.clip.name : "") + (a.mute ? " (muted)" : "") + "\n"); break;
					}
				}
			}
			foreach (string g in GUI.drawn) sb.Append("gui " + g + "\n");
			return sb.ToString();
		}

		// Runs one line of the input script; false once the run is over.
		public static bool Command(string line)
		{
			string[] w = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0 || w[0].StartsWith("#")) return !Application.quit;
			Func<int, float> f = i => float.Parse(w[i], CultureInfo.InvariantCulture);
			string rest = w.Length > 1 ? line.Trim().Substring(w[0].Length).Trim() : "";
			switch (w[0])
			{
				case "frames": Frames((int)f(1)); break;
				case "seconds": Seconds(f(1)); break;
				case "key": Key((KeyCode)Enum.Parse(typeof(KeyCode), w[1], true), w.Length > 2 ? f(2) : 0); break;
				case "tap": Tap(f(1), f(2)); break;
				case "swipe": Swipe(f(1), f(2), f(3), f(4)); break;
				case "press": Press(f(1), f(2)); break;
				case "release": Release(); break;
				case "send": Send(string.Join(" ", w.Skip(1).Take(w.Length - 2)), w[w.Length - 1]); break;
				case "click": Click(rest); break;
				case "toggle": SetToggle(string.Join(" ", w.Skip(1).Take(w.Length - 2)), w[w.Length - 1] == "on"); break;
				case "screen": Debug.output.Write(ScreenText()); break;
				case "where": Debug.Log(Where(rest)); break;
				case "scene": Load(rest); break;
				default: Debug.Log("unknown command: " + line); break;
			}
			return !Application.quit;
		}

		public static void Run(string scene, TextReader input)
		{
			Load(scene);
			string line;
			while (!Application.quit && (line = input.ReadLine()) != null)
				Command(line);
			Debug.output.Write(ScreenText());
			// The player destroys the scene's objects when it quits.
			if (Application.quit) Runtime.DestroyScene();
		}
	}
}
