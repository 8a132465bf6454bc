/*
 * At start launches spawnCount coroutines. Each waits a random 0–5 seconds and then instantiates
 * one animal prefab.
 */
using UnityEngine;
using System.Collections;

namespace VacuumShaders.CurvedWorld
{
	[AddComponentMenu("VacuumShaders/Curved World/Example Scenes Scripts/Spawner")]
	public class Spawner : MonoBehaviour
	{
		public GameObject bunny;
		public GameObject bear;
		public GameObject hellephant;

		public int spawnCount = 1;

		void Start()
		{
			for(int i = 0; i < spawnCount ; i++)
			{
				StartCoroutine(Spawn());
			}
		}

		IEnumerator Spawn()
		{
			yield return new WaitForSeconds(Random.Range(0.0f, 5.0f));

			// Random.value in [0,1] gives about 40% bunny, 40% bear and 20% hellephant; for
			// example, 0.55 lands in the bear branch.
			float rnd = Random.value;

			if(rnd < 0.4f)
			{
				Instantiate(bunny);
			}
			else if(rnd < 0.8f)
			{
				Instantiate(bear);
			}
			else 
			{
				Instantiate(hellephant);	
			}

		}
	}
}
