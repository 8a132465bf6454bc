/*
 * Opens an analytics session with Flurry when the object starts and ends it when the object is
 * destroyed.
 */
using UnityEngine;

public class main : MonoBehaviour {
	string FLURRY_API = "YOUR_FLURRY_API_KEY";
	// Use this for initialization
	void Start () {
		FlurryAgent.Instance.onStartSession(FLURRY_API); 
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnDestroy(){
		FlurryAgent.Instance.onEndSession();
	}
}
