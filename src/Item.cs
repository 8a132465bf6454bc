using UnityEngine;
using System.Collections;

/// <summary>
/// On a track item. An "Item"-tagged pick-up turns the magnet power-up on when the hero takes it;
/// food and coins are taken off the track through Reset after their flight; moving items run
/// toward the runner or sway between the side lanes once ItemAnimateCtrl starts them.
/// </summary>
public class Item : MonoBehaviour
{
	// Seconds the magnet stays on.
	private const float magnetTime = 10f;
	private const float slowSpeed = 3f;
	private const float medSpeed = 6f;
	private const float sideSpeed = 4f;

	private bool moving;
	private Vector3 moveDir;
	private float moveSpeed;

	private bool swaying;
	// The lanes lie on x while the hero runs along z, else on z.
	private bool lanesOnX;
	private float middleLane;
	private float swayTo;

	void Update()
	{
		// Nothing comes toward the hero while the run is paused (pause screen, tutorial) or stopped.
		if (GameAttribute.gameAttribute.pause || !Controller.instace.isPlaying)
		{
			return;
		}
		if (moving)
		{
			transform.position += moveDir * moveSpeed * Time.deltaTime;
		}
		if (swaying)
		{
			Vector3 p = transform.position;
			float c = Mathf.MoveTowards(lanesOnX ? p.x : p.z, swayTo, sideSpeed * Time.deltaTime);
			if (lanesOnX)
				p.x = c;
			else
				p.z = c;
			transform.position = p;
			// At a side lane it turns back toward the other one.
			if (c == swayTo)
			{
				swayTo = 2 * middleLane - swayTo;
			}
		}
	}

	/// <summary>
	/// The magnet power-up: the hero's magnet object and PowerUpActive are on, so food reaching
	/// the magnet adds 6 coins and flies to the hero (Controller.HitCoin), until Controller's
	/// timeMagnet has counted down. Taking another pick-up meanwhile starts the time again.
	/// </summary>
	public void ItemGet(Collider col)
	{
		Controller hero = Controller.instace;
		bool wasOn = GameAttribute.gameAttribute.PowerUpActive;
		GameAttribute.gameAttribute.PowerUpActive = true;
		hero.magnet.SetActive(true);
		hero.timeMagnet = magnetTime;
		// The countdown runs on Controller, so it outlives this item, and Controller.Reset, which
		// turns the magnet off, stops it.
		if (!wasOn)
		{
			hero.StartCoroutine(MagnetCountdown());
		}
		Reset();
	}

	static IEnumerator MagnetCountdown()
	{
		while (Controller.instace.timeMagnet > 0)
		{
			Controller.instace.timeMagnet -= Time.deltaTime;
			yield return null;
		}
		Controller.instace.timeMagnet = 0;
		Controller.instace.magnet.SetActive(false);
		GameAttribute.gameAttribute.PowerUpActive = false;
	}

	/// <summary>
	/// Takes the item off the track.
	/// </summary>
	public void Reset()
	{
		moving = false;
		swaying = false;
		Controller.instace.HideObj(transform);
	}

	public void MovItemSlow()
	{
		MoveToRunner(slowSpeed);
	}

	public void MovItemMed()
	{
		MoveToRunner(medSpeed);
	}

	/// <summary>
	/// Runs straight down its lane, against the runner's heading.
	/// </summary>
	void MoveToRunner(float speed)
	{
		moveDir = -BgWorld.instance.player.transform.forward;
		moveDir.y = 0;
		moveDir.Normalize();
		moveSpeed = speed;
		moving = true;
	}

	/// <summary>
	/// Sways across the track from side lane to side lane, first toward the side it is not on.
	/// </summary>
	public void MovItemLeftRight()
	{
		Controller hero = Controller.instace;
		lanesOnX = hero.moveStyle == Controller.MOVING_STRAIGHT;
		middleLane = hero.posMiddleRef;
		float side = (lanesOnX ? transform.position.x : transform.position.z) - middleLane;
		swayTo = side < 0 ? middleLane + Controller.refOff : middleLane - Controller.refOff;
		swaying = true;
	}
}
