/*
 * Pushes a ball away from anything not tagged Player. When it falls below y = -20, it respawns
 * within 5 units of the center at a height of 3 to 7.
 */
using UnityEngine;

namespace VacuumShaders.CurvedWorld
{
	[AddComponentMenu("VacuumShaders/Curved World/Example Scenes Scripts/Football")]
	public class Football : MonoBehaviour
	{
		Rigidbody rb;
		
		void Start () 
		{
			rb = GetComponent<Rigidbody>();
		}
		
		void OnCollisionEnter(Collision collision)
		{
			// The away direction plus twice the up vector, normalized, always points upward. The
			// impulse size is random from 5 to 20.
			if(collision.gameObject.tag != "Player")
				rb.AddForce(((transform.position - collision.transform.position).normalized + Vector3.up * 2f).normalized * Random.Range(5f, 20f), ForceMode.Impulse);
		}

		void FixedUpdate()
		{
			if(transform.position.y < -20f) 
				transform.position = new Vector3(Random.Range(-5f, 5f), Random.Range(3f, 7f), Random.Range(-5f, 5f));

		}

	}
	
}
