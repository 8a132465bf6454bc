using UnityEngine;

/// <summary>
/// The state of the current run, read and written by the gameplay scripts. A fresh scene starts a
/// run: playing, not paused, one life, both intros pending, at the starting speed.
/// </summary>
public class GameAttribute : MonoBehaviour
{
	public static GameAttribute gameAttribute;

	// 7 is the speed MoveForward gives below 100 m; Controller.Start reads it before the first run.
	public float speed = 7f;
	public float coin;
	public float dummyCoin;
	public float distance;
	public int life = 1;
	public bool ageless;
	public bool PowerUpActive;
	public bool relifeEnabled;
	public bool intro1Start = true;
	public bool intro2Start = true;
	public int CurStand;
	public bool isPlaying = true;
	public bool pause;

	// Set in Awake, because Controller and GameControl read it in their Start.
	void Awake()
	{
		gameAttribute = this;
	}

	void Update()
	{
		// Distance counts only the frames in which the hero runs: not during the camera intros.
		if (isPlaying && !pause && life > 0 && !intro1Start && !intro2Start && Controller.instace && Controller.instace.isPlaying)
		{
			distance += speed * Time.deltaTime;
		}
	}

	public void Pause(bool p)
	{
		pause = p;
	}

	/// <summary>
	/// Begins a new run; Controller.Reset then returns the hero to its start with the intros.
	/// </summary>
	public void Reset()
	{
		distance = 0;
		coin = 0;
		dummyCoin = 0;
		life = 1;
		relifeEnabled = false;
		isPlaying = true;
		Controller.instace.Reset();
	}

	/// <summary>
	/// Revives the hero with one life; relifeEnabled makes Controller.Reset place it for a revive.
	/// </summary>
	public void Relife()
	{
		relifeEnabled = true;
		life = 1;
		isPlaying = true;
		Controller.instace.Reset();
	}
}
