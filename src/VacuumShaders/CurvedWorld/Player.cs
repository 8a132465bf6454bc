/*
 * Keeps a static handle to the player, set in Awake, and moves it between three lanes along z:
 * left at -5, centre at 0 and right at 4. Left/right arrows or A/D choose the lane.
 */
using UnityEngine;

namespace VacuumShaders.CurvedWorld
{
	[AddComponentMenu("VacuumShaders/Curved World/Example Scenes Scripts/Player")]
	public class Player : MonoBehaviour 
	{
		public static Player get;

		Vector3 newPos;

		public enum SIDE {Left, Center, Right};
		SIDE side;
		
		void Awake()
		{
			get = this;
		}
		
		void Start ()
		{
			transform.position = Vector3.zero;

			newPos = transform.position;
			side = SIDE.Center;
		}
		
		void Update () 
		{
			// Each key press moves one lane at most, and pressing toward the side the player is
			// already on changes nothing.
			if (Input.GetKeyDown(KeyCode.LeftArrow) || Input.GetKeyDown(KeyCode.A))
			{
				if(side == SIDE.Center)
				{
					newPos = new Vector3(0,0,-5);
					side = SIDE.Left;
				}
				else if(side == SIDE.Right)
				{
					newPos = Vector3.zero;
					side = SIDE.Center;
				}
			}
			else if (Input.GetKeyDown(KeyCode.RightArrow) || Input.GetKeyDown(KeyCode.D))
			{
				if(side == SIDE.Left)
				{
					newPos = new Vector3(0,0,0);
					side = SIDE.Center;
				}
				else if(side == SIDE.Center)
				{
					newPos = new Vector3(0,0,4);
					side = SIDE.Right;
				}
			}
			
			// Each frame covers 10·deltaTime of the remaining gap, which gives an ease-out; at 60
			// fps about a sixth of the gap closes per frame.
			transform.position = Vector3.Lerp(transform.position, newPos, Time.deltaTime * 10);
		}
	}
}
