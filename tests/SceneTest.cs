using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts as the program does: a fresh engine, empty PlayerPrefs, the host's scenes.
public abstract class SceneTest : IDisposable
{
	protected readonly StringWriter log = new StringWriter();
	readonly string prefs = Path.GetTempFileName();

	protected SceneTest()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefs);
		// Web requests go to a closed port on this machine, so no test reaches outside it.
		Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:9");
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
