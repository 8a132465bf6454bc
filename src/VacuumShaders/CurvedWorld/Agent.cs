/*
 * Wanders a NavMeshAgent. It starts at the origin and heads for a random point within 35 units at
 * y = 0. Whenever it nearly stops, it picks a new point and a new speed factor from 0.75 to 1.25.
 * The static mainSpeed scales every agent at once.
 */
using UnityEngine;

namespace VacuumShaders.CurvedWorld
{
	[AddComponentMenu("VacuumShaders/Curved World/Example Scenes Scripts/Agent")]
	public class Agent : MonoBehaviour
	{
		NavMeshAgent navMeshAgent;
		public static float mainSpeed = 1f;
		float speed = 1f;

		void Start()
		{
			transform.position = Vector3.zero;
			navMeshAgent = GetComponent<NavMeshAgent>();

			Vector3 destination = Random.insideUnitSphere * 35f;
			destination.y = 0f;
			navMeshAgent.SetDestination(destination);
			speed = Random.Range(0.75f, 1.25f);
		}

		void FixedUpdate()
		{
			navMeshAgent.speed = speed * mainSpeed;


			if(navMeshAgent.velocity.magnitude < 0.2f)
			{
				Vector3 destination = Random.insideUnitSphere * 35f;
				destination.y = 0f;
				navMeshAgent.SetDestination(destination);
				speed = Random.Range(0.75f, 1.25f);
			}

		}
	}
}
