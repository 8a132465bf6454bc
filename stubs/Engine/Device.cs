// Stand-ins for what the engine reaches outside the game: WWW (a real HTTP GET through HttpClient,
// which honours the http_proxy setting), the Android Java bridge (a device stand-in that records
// calls and logs a started activity), and NavMeshAgent (moves straight to its destination).
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW : YieldInstruction
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		readonly Task<byte[]> task;
		string failure;
		public readonly string url;

		public WWW(string url)
		{
			this.url = url;
			task = Fetch(url);
		}
		async Task<byte[]> Fetch(string address)
		{
			try
			{
				var response = await client.GetAsync(address);
				if (!response.IsSuccessStatusCode) failure = (int)response.StatusCode + " " + response.ReasonPhrase;
				return await response.Content.ReadAsByteArrayAsync();
			}
			catch (Exception e) { failure = e.Message; return null; }
		}
		// The host waits for the answer, so a run does not depend on how fast the network is.
		internal bool Wait() { task.Wait(); return true; }
		public bool isDone { get { return task.IsCompleted; } }
		public string error { get { Wait(); return failure; } }
		public byte[] bytes { get { Wait(); return task.Result ?? new byte[0]; } }
		public string text { get { return System.Text.Encoding.UTF8.GetString(bytes); } }
		public string data { get { return text; } }
		public Texture2D texture
		{
			get
			{
				// As the player does, reading the data of a failed download logs its error; there is no texture.
				if (error != null) { Debug.LogError("You are trying to load data from a www stream which had the following error when downloading.\n" + error); return null; }
				var t = new Texture2D(2, 2);
				t.name = url;
				t.LoadImage(bytes);
				return t;
			}
		}
		public void LoadImageIntoTexture(Texture2D tex)
		{
			if (error == null) { tex.LoadImage(bytes); tex.name = url; }
		}
	}

	public class AndroidJavaObject : IDisposable
	{
		public readonly string className;
		internal readonly List<string> calls = new List<string>();
		public AndroidJavaObject(string className, params object[] args) { this.className = className; }
		public void Call(string method, params object[] args)
		{
			calls.Add(method + "(" + string.Join(", ", args) + ")");
			if (method == "startActivity" && args.Length > 0 && args[0] is AndroidJavaObject intent)
				Debug.Log("Device: start activity " + intent.className + " " + string.Join(" ", intent.calls));
		}
		public T Call<T>(string method, params object[] args)
		{
			Call(method, args);
			return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)this : default(T);
		}
		public T GetStatic<T>(string field)
		{
			if (typeof(T) == typeof(string)) return (T)(object)(className + "." + field);
			return (T)(object)new AndroidJavaObject(className + "." + field);
		}
		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}

	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		public Vector3 velocity;
		Vector3 destination;
		bool moving;
		public bool SetDestination(Vector3 target) { destination = target; moving = true; return true; }
		internal void Step()
		{
			if (!moving) return;
			Vector3 next = Vector3.MoveTowards(transform.position, destination, speed * Time.deltaTime);
			velocity = (next - transform.position) / Time.deltaTime;
			transform.position = next;
			if (next == destination) { moving = false; velocity = Vector3.zero; }
		}
	}
}
