/*
 * In Awake sets a random rotation, drawing each Euler angle between min and max; by default only y
 * varies.
 */
using UnityEngine;

public class WFX_Demo_RandomDir : MonoBehaviour {
	public Vector3 min = new Vector3(0, 0, 0);
	public Vector3 max = new Vector3(0, 360, 0);
	
	void Awake () {
		transform.eulerAngles = new Vector3(
			Random.Range(min.x, max.x), 
			Random.Range(min.y, max.y), 
			Random.Range(min.z, max.z));
	}
}
