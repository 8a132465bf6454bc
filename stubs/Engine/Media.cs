// Stand-in for Unity's legacy Animation (clips that advance with game time), Animator's hashing,
// and audio sources and clips (no sound: a source only records whether it plays).
using System.Collections.Generic;

namespace UnityEngine
{
	public enum WrapMode { Default = 0, Once = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

	public class AnimationClip : Object
	{
		public float length = 1;
		public WrapMode wrapMode;
	}

	public class AnimationState
	{
		internal AnimationClip clip;
		internal bool playing;
		public float time;
		public float speed = 1;
		public WrapMode wrapMode;
		public string name { get { return clip.name; } }
		public float length { get { return clip.length; } }
		public float normalizedTime { get { return clip.length > 0 ? time / clip.length : 1; } set { time = value * clip.length; } }
	}

	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public WrapMode wrapMode;

		internal override void CopyInternals()
		{
			var old = states;
			states = new Dictionary<string, AnimationState>();
			foreach (var p in old) AddClip(p.Value.clip, p.Key);
		}

		public void AddClip(AnimationClip clip, string newName)
		{
			states[newName] = new AnimationState { clip = clip, wrapMode = clip.wrapMode };
		}
		public int GetClipCount() { return states.Count; }
		public AnimationState this[string name] { get { return states.TryGetValue(name, out AnimationState s) ? s : null; } }
		public bool isPlaying { get { foreach (var s in states.Values) if (s.playing) return true; return false; } }
		public bool IsPlaying(string name) { var s = this[name]; return s != null && s.playing; }
		internal string PlayingClip() { foreach (var p in states) if (p.Value.playing) return p.Key; return null; }

		public bool Play(string name)
		{
			var s = this[name];
			if (s == null) { Debug.LogWarning("The animation state " + name + " could not be played because it couldn't be found!"); return false; }
			foreach (var o in states.Values) if (o != s) { o.playing = false; o.time = 0; }
			s.playing = true;
			return true;
		}
		/// <summary>
		/// Switches at once with no blending and ignores fadeLength, while Unity's CrossFade fades
		/// between the clips over that time.
		/// </summary>
		public void CrossFade(string name, float fadeLength) { Play(name); }
		public void CrossFade(string name) { Play(name); }
		public void Stop()
		{
			foreach (var s in states.Values) { s.playing = false; s.time = 0; }
		}

		void Step()
		{
			foreach (var s in states.Values)
			{
				if (!s.playing) continue;
				s.time += Time.deltaTime * s.speed;
				WrapMode mode = s.wrapMode != WrapMode.Default ? s.wrapMode : wrapMode;
				if (s.time >= s.clip.length && (mode == WrapMode.Default || mode == WrapMode.Once)) { s.playing = false; s.time = 0; }
			}
		}
		internal static void StepAll()
		{
			foreach (var go in Runtime.objects.ToArray())
				if (go.activeInHierarchy)
					foreach (var c in go.components) if (c is Animation a && a.enabled) a.Step();
		}
	}

	public struct AnimatorStateInfo
	{
		public float normalizedTime;
	}

	public class Animator : Behaviour
	{
		public static int StringToHash(string name)
		{
			uint h = 2166136261;
			foreach (char ch in name) h = (h ^ ch) * 16777619;
			return (int)h;
		}
	}

	public class AudioClip : Object
	{
		public float length;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool mute;
		public bool loop;
		internal bool playing;
		public bool isPlaying { get { return playing && enabled && gameObject.activeInHierarchy; } }
		public void Play() { playing = true; }
		public void Stop() { playing = false; }
	}
}
