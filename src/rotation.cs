/*
 * Spins the object about its vertical axis at 250 degrees per second.
 */
using UnityEngine;

public class rotation : MonoBehaviour {
	GameObject go; 
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate(0,5*Time.deltaTime*50,0);
	}
}
