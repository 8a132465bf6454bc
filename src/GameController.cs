using UnityEngine;

/// <summary>
/// Holds posStart, where Controller.Reset places the hero for a new run.
/// </summary>
public class GameController : MonoBehaviour
{
	public static GameController instace;
	public Vector3 posStart;

	void Awake()
	{
		instace = this;
	}
}
