/*
 * Moves the object with the keyboard at speed units per second. A/Left and D/Right move it along
 * its local z axis; W/Up and S/Down move it along its local x axis. After each move, the world
 * position on that axis is clamped to -20 to 20.
 */
using UnityEngine;

namespace VacuumShaders.CurvedWorld
{
	[AddComponentMenu("VacuumShaders/Curved World/Example Scenes Scripts/Camera Move")]
	public class CameraMove : MonoBehaviour
	{
		public float speed = 1f;

		void Start ()
		{
	
		}

		void Update ()
		{
			if(Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.LeftArrow))
			{
				// Example: with speed 1 at 60 frames per second, each held frame moves about 0.017
				// units. The z clamp runs only inside this key's branch.
				transform.Translate(new Vector3(0f, 0f, -1f) * Time.deltaTime * speed);

				if(transform.position.z < -20f) transform.position = new Vector3(transform.position.x, transform.position.y, -20f);
			}

			if(Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.RightArrow))
			{
				transform.Translate(new Vector3(0f, 0f, 1f) * Time.deltaTime * speed);

				if(transform.position.z > 20f) transform.position = new Vector3(transform.position.x, transform.position.y, 20f);
			}

			if(Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.UpArrow))
			{
				transform.Translate(new Vector3(-1f, 0f, 0f) * Time.deltaTime * speed);

				if(transform.position.x < -20f) transform.position = new Vector3(-20f, transform.position.y, transform.position.z);
			}

			if(Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.DownArrow))
			{
				transform.Translate(new Vector3(1f, 0f, 0f) * Time.deltaTime * speed);

				if(transform.position.x > 20f) transform.position = new Vector3(20f, transform.position.y, transform.position.z);
			}
		}

	}
	
}
