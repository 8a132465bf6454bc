/*
 * Each frame eases the camera's z toward the player's z at rate 8·deltaTime and keeps x and y. It
 * relies on Player.get, which Player sets in Awake.
 */
using UnityEngine;

namespace VacuumShaders.CurvedWorld
{
	[AddComponentMenu("VacuumShaders/Curved World/Example Scenes Scripts/Player Camera")]
	public class PlayerCamera : MonoBehaviour 
	{
	
		void Start ()
		{
		}
		
		void Update () 
		{
			Vector3 camNewPos = transform.position;
			camNewPos.z = Player.get.transform.position.z ;

			transform.position = Vector3.Lerp(transform.position, camNewPos, Time.deltaTime * 8);
		}
	}
}
