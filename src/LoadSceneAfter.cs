/*
 * Reads the scene to load and the first mission text from gameDb, shows that text, waits waitTime
 * seconds, then loads the scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LoadSceneAfter : MonoBehaviour {
	public float waitTime;
	public Text msg;
	string scene;
	int rno;
	IEnumerator Start ()
	{
		
		scene = gameDb.GetLoadScene();
		msg.text = "" + gameDb.GetFirstMission();	
		yield return new WaitForSeconds (waitTime);
		Application.LoadLevel(scene);
		
	}
}
