// Stand-in for UnityEngine.MonoBehaviour: messages found by reflection whatever their access,
// coroutines advanced once a frame, Invoke, and the yield instructions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal string methodName;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object waiting;
		internal float resumeTime;
		internal int steppedFrame = -1;
		internal bool done;

		bool Ready()
		{
			switch (waiting)
			{
				case WaitForSeconds _: return Time.time >= resumeTime - 1e-4f;
				case Coroutine c: return c.done;
				case WWW w: return w.Wait();
				case AsyncOperation a: return a.isDone;
				default: return true;
			}
		}

		internal void Step()
		{
			if (done || steppedFrame == Time.frameCount || !Ready()) return;
			steppedFrame = Time.frameCount;
			while (stack.Count > 0)
			{
				IEnumerator top = stack.Peek();
				bool moved;
				try { moved = top.MoveNext(); }
				catch (Exception e) { Debug.LogException(e); done = true; return; }
				if (!moved) { stack.Pop(); continue; }
				object cur = top.Current;
				if (cur is IEnumerator sub) { stack.Push(sub); continue; }
				waiting = cur;
				if (cur is WaitForSeconds ws) resumeTime = Time.time + ws.seconds;
				if (cur is Coroutine c && c.done) continue;
				return;
			}
			done = true;
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started, live;
		internal readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal readonly List<KeyValuePair<string, float>> invokes = new List<KeyValuePair<string, float>>();

		static readonly Dictionary<string, MethodInfo> messages = new Dictionary<string, MethodInfo>();

		internal static MethodInfo FindMethod(Type type, string name)
		{
			string key = type.FullName + "." + name;
			if (messages.TryGetValue(key, out MethodInfo found)) return found;
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name) { found = m; break; }
				if (found != null) break;
			}
			messages[key] = found;
			return found;
		}

		internal bool Has(string message) { return FindMethod(GetType(), message) != null; }

		// Calls the message if the script has it; an exception is logged, as Unity does.
		internal object Send(string message, params object[] args)
		{
			MethodInfo m = FindMethod(GetType(), message);
			if (m == null) return null;
			try
			{
				object r = m.Invoke(this, m.GetParameters().Length == 0 ? null : args);
				if (r is IEnumerator e) StartCoroutine(e);
				return r;
			}
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); return null; }
		}

		internal void Activated()
		{
			if (destroyed || live) return;
			live = true;
			if (!awoken) { awoken = true; Send("Awake"); }
			if (enabled && !destroyed) Send("OnEnable");
		}

		internal void Deactivated()
		{
			if (!live) return;
			live = false;
			if (enabled) Send("OnDisable");
			StopAllCoroutines();
		}

		internal void Destroyed()
		{
			if (live && enabled) Send("OnDisable");
			live = false;
			if (awoken) Send("OnDestroy");
			StopAllCoroutines();
			invokes.Clear();
			Runtime.behaviours.Remove(this);
		}

		internal override Component CloneFor(GameObject owner)
		{
			var copy = (MonoBehaviour)Activator.CreateInstance(GetType(), true);
			copy.gameObject = owner;
			copy.enabled = enabled;
			for (Type t = GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if ((f.IsPublic || f.IsDefined(typeof(SerializeField))) && !f.IsDefined(typeof(NonSerializedAttribute)) && !f.IsInitOnly)
					{
						object v = f.GetValue(this);
						// Only arrays get a shallow copy here, so lists and other class-typed
						// fields end up shared by the original and the copy. Unity's Instantiate
						// gives the copy its own serialized lists and serializable objects.
						f.SetValue(copy, v is Array a ? a.Clone() : v);
					}
			return copy;
		}

		internal override void Remap(Dictionary<Object, Object> map)
		{
			for (Type t = GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object v = f.GetValue(this);
					if (v is Object o && map.TryGetValue(o, out Object n)) f.SetValue(this, n);
					else if (v is Object[] arr)
						for (int i = 0; i < arr.Length; i++)
							if (arr[i] != null && map.TryGetValue(arr[i], out Object m)) arr[i] = m;
				}
		}

		public static void print(object message) { Debug.Log(message); }

		public Coroutine StartCoroutine(IEnumerator routine) { return StartCoroutine(routine, null); }
		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
		public Coroutine StartCoroutine(string methodName, object value)
		{
			MethodInfo m = FindMethod(GetType(), methodName);
			if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
			var e = (IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
			return StartCoroutine(e, methodName);
		}
		Coroutine StartCoroutine(IEnumerator routine, string methodName)
		{
			var c = new Coroutine { owner = this, methodName = methodName };
			c.stack.Push(routine);
			// Unity returns null after this error, while this stub returns a Coroutine that is
			// never stepped, so anything yielding on it waits forever.
			if (!gameObject.activeInHierarchy) { Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!"); return c; }
			coroutines.Add(c);
			c.Step();
			c.steppedFrame = Time.frameCount;
			return c;
		}
		public void StopCoroutine(string methodName)
		{
			foreach (Coroutine c in coroutines) if (c.methodName == methodName) c.done = true;
		}
		public void StopAllCoroutines()
		{
			foreach (Coroutine c in coroutines) c.done = true;
			coroutines.Clear();
		}

		public void Invoke(string methodName, float time) { invokes.Add(new KeyValuePair<string, float>(methodName, Time.time + time)); }

		internal void RunCoroutines()
		{
			foreach (Coroutine c in coroutines.ToArray()) c.Step();
			coroutines.RemoveAll(c => c.done);
		}

		internal void RunInvokes()
		{
			foreach (var inv in invokes.ToArray())
				if (Time.time >= inv.Value - 1e-4f) { invokes.Remove(inv); Send(inv.Key); }
		}
	}
}
