using UnityEngine;

namespace VacuumShaders.CurvedWorld
{
	/// <summary>
	/// Scrolls the chunks of the curved-world scene: each MoveElement_Chunk moves along moveVector
	/// at speed and is handed back here for removal once it has scrolled past.
	/// </summary>
	public class GameManager : MonoBehaviour
	{
		public static readonly Vector3 moveVector = Vector3.right;
		public static GameManager get;
		public float speed = 10f;

		void Awake()
		{
			get = this;
		}

		public void DestroyChunk(MoveElement_Chunk chunk)
		{
			Destroy(chunk.gameObject);
		}
	}
}
