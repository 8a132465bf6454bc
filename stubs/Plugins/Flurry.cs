// Stand-in for the Flurry analytics plug-in: sessions are logged.
using UnityEngine;

public class FlurryAgent
{
	public static readonly FlurryAgent Instance = new FlurryAgent();

	public void onStartSession(string apiKey) { Debug.Log("Analytics session started: " + apiKey); }
	public void onEndSession() { Debug.Log("Analytics session ended"); }
}
