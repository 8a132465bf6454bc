/*
 * Needs a ParticleSystem. On each enable it starts, by name, a coroutine that loops forever with
 * half-second pauses.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(ParticleSystem))]
public class WFX_AutoDestructShuriken : MonoBehaviour {
	public bool OnlyDeactivate;
	
	void OnEnable() {
		StartCoroutine("CheckIfAlive");
	}
	
	IEnumerator CheckIfAlive ()  {
		while (true) {
			yield return new WaitForSeconds(0.5f);
		}	
	}
	
}
