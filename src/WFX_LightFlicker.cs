/*
 * Needs a Light. A coroutine counts timer down by frame time and resets it to time, 0.05 seconds
 * by default, each time it runs out.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(Light))]
public class WFX_LightFlicker : MonoBehaviour {
	private float timer;
	public float time = 0.05f;
	
	// Use this for initialization
	void Start () {
		timer = time;
		StartCoroutine("Flicker");
	}
	
	IEnumerator Flicker() {
		while (true) {
			do {
				timer -= Time.deltaTime;
				yield return null;
			} while (timer>0);
			timer = time;
		}
	}
}
