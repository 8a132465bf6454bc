/*
 * Holds a cube object and left and right buttons; its Start and Update do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class infoCube : MonoBehaviour {
	public GameObject cube;
	public Button left,right;
	void Start () 
	{
		
	}
	
	void Update () {
	
	}
}
