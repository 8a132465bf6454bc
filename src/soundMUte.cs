/*
 * Each frame, mutes or unmutes this object's AudioSource to match the stored sound setting, which
 * is held as the string true or false.
 */
using UnityEngine;

public class soundMUte : MonoBehaviour {
	AudioSource ad; 
	// Use this for initialization
	void Start () {
		ad = GetComponent<AudioSource>(); 
	}
	
	// Update is called once per frame
	void Update () {

		if (GameData.LoadSound () == "true" && ad.mute) {
			ad.mute = false; 
		} else if (GameData.LoadSound () == "false" && !ad.mute) {
			ad.mute = true; 
		}

	}
}
