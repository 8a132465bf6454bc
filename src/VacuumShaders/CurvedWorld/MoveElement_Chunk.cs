/*
 * Each frame moves the chunk by GameManager's shared direction and speed. Once its x passes 110,
 * it hands itself to GameManager to be destroyed.
 */
using UnityEngine;

namespace VacuumShaders.CurvedWorld
{
	[AddComponentMenu("VacuumShaders/Curved World/Example Scenes Scripts/Move Element")]
	public class MoveElement_Chunk : MonoBehaviour
	{
		void Start()
		{
		}
		
		void Update ()
		{
			transform.Translate(GameManager.moveVector * GameManager.get.speed * Time.deltaTime) ;
		}

		void FixedUpdate ()
		{
			if(transform.position.x > 110)
			{
				GameManager.get.DestroyChunk(this);
			}
		}
	}
}
