/*
 * While the game is playing, restarts one randomly chosen particle object every 15 seconds by
 * switching it off and on.
 */
using UnityEngine;
using System.Collections;

public class randomParticles : MonoBehaviour {
	public GameObject[] particles; 
	public static randomParticles instance; 
	// Use this for initialization
	bool activate =true; 
	void Start () {
		instance = this; 
	}
	/// <summary>
	/// activate stays false during the wait, so Update starts only one timer at a time. The index
	/// is drawn from 0 to Length minus 1.
	/// </summary>
	IEnumerator time(){
		activate = false; 
		yield return new WaitForSeconds(15); 
		int rand = Random.Range(0, particles.Length); 
		particles[rand].active = false;
		particles[rand].active = true; 

		activate = true; 
	}
	// Update is called once per frame
	void Update () {
		if(activate && Controller.instace.isPlaying){
			StartCoroutine("time"); 
		}

	}

	public void reset(){
		activate = true; 
	}
}
