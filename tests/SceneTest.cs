using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts as the program does: a fresh engine, empty PlayerPrefs, the host's scenes.
public abstract class SceneTest : IDisposable
{
	protected readonly StringWriter log = new StringWriter();
	readonly string prefs = Path.GetTempFileName();

	// The pictures and the profile JSON that the tests' own web server answers, by the address asked
	// for; any other address answers 404.
	protected static readonly byte[] logo = Encoding.ASCII.GetBytes("PNG logo");
	protected static readonly byte[] ashaPicture = Encoding.ASCII.GetBytes("PNG Asha");
	static readonly Dictionary<string, byte[]> served = new Dictionary<string, byte[]>
	{
		{ "http://images.example/downloads/TileLogo.png", logo },
		{ "http://picasaweb.google.com/data/entry/api/user/a?alt=json", Encoding.ASCII.GetBytes("{\"entry\":{\"gphoto$thumbnail\":{\"$t\":\"http://pics.example/a.png\"}}}") },
		{ "http://pics.example/a.png", ashaPicture },
	};
	// Started once for the test run, on a free port of 127.0.0.1; web requests go to it as their
	// proxy, so no test reaches outside this machine.
	static readonly string proxy = Serve();

	static string Serve()
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		new Thread(() => { while (true) Answer(listener.AcceptTcpClient()); }) { IsBackground = true }.Start();
		return "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
	}

	// A proxy's request names the whole address: "GET http://host/path HTTP/1.1".
	static void Answer(TcpClient client)
	{
		using (client)
		using (NetworkStream stream = client.GetStream())
		{
			StreamReader reader = new StreamReader(stream, Encoding.ASCII);
			string address = (reader.ReadLine() ?? "").Split(' ')[1];
			while (!string.IsNullOrEmpty(reader.ReadLine())) { }
			byte[] body;
			bool found = served.TryGetValue(address, out body);
			byte[] head = Encoding.ASCII.GetBytes((found ? "HTTP/1.1 200 OK" : "HTTP/1.1 404 Not Found") + "\r\nContent-Length: " + (found ? body.Length : 0) + "\r\nConnection: close\r\n\r\n");
			stream.Write(head, 0, head.Length);
			if (found) stream.Write(body, 0, body.Length);
		}
	}

	protected SceneTest()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefs);
		Environment.SetEnvironmentVariable("http_proxy", proxy);
		Host.Reset();
		PlayerPrefs.DeleteAll();
		Debug.output = log;
		Program.RegisterScenes();
	}

	protected static GameObject Find(string name) { return GameObject.Find(name); }
	protected static T Private<T>(object o, string field) { return (T)o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o); }
	protected static string TextOf(string name) { return Find(name).GetComponent<UnityEngine.UI.Text>().text; }
	// Runs frames until done holds (at most the given seconds); returns the seconds run.
	protected static float Until(Func<bool> done, float seconds = 120)
	{
		int n = 0;
		while (!done() && n < seconds * 60) { Host.Frames(1); n++; }
		Assert.True(done(), "not reached in " + seconds + " s");
		return n / 60f;
	}
	protected static void Run(string script) { foreach (string line in script.Split('\n')) Host.Command(line); }

	public void Dispose()
	{
		Host.Reset();
		Debug.output = Console.Out;
		File.Delete(prefs);
	}
}
