/*
 * Spins the object about the vertical axis; each frame's turn is the curve's value at the elapsed
 * time, times speed.
 */
using UnityEngine;

public class Rotator : MonoBehaviour
{
	public AnimationCurve curve;
	public float speed; 
	private float time;
	void Update()
	{
		time += Time.deltaTime;
		float c = curve.Evaluate(time);
		
		transform.rotation = Quaternion.Euler(new Vector3(0, transform.rotation.eulerAngles.y + c * speed, 0));
	}
}
