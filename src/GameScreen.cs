using UnityEngine;

/// <summary>
/// Tells Controller that the game scene has started: the hero does not move before
/// loadingComplete is set.
/// </summary>
public class GameScreen : MonoBehaviour
{
	public static GameScreen instance;
	public bool loadingComplete;

	void Awake()
	{
		instance = this;
	}

	void Start()
	{
		loadingComplete = true;
	}
}
