/*
 * Holds a WFX_Demo reference and handles mouse clicks on this object's collider.
 */
using UnityEngine;

public class WFX_Demo_Wall : MonoBehaviour {
	public WFX_Demo demo;
	
	void OnMouseDown () {
		RaycastHit hit = new RaycastHit();
	}
}
