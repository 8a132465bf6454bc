using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The game scene "MyGamePlay" through the host's builder: run, lanes, jumps, turns, camera,
// coins, the magnet, obstacles, revive and restart. The level builder is turned off so that each
// test lays, from the builder's own table of pieces, just what the hero should meet.
public class GamePlayTests : GameSceneTest
{

	// Play sets the hero running with the music and the distance counting; Pause stops it.
	[Fact]
	public void PlayRunsTheHeroAndPauseStopsIt()
	{
		Begin(false);
		Assert.True(anim.IsPlaying("Idle"));
		float z = At.z;
		Run("click Play\nseconds 1");
		Assert.True(anim.IsPlaying("Run"));
		Assert.Null(Find("Play"));
		Assert.True(SoundManager.instance.bgmSound.isPlaying);
		Assert.InRange(At.z - z, 6.5f, 7.5f);
		Assert.InRange(GameAttribute.gameAttribute.distance, 6.5f, 7.5f);
		Assert.Equal((int)GameAttribute.gameAttribute.distance + "M / 200M", TextOf("Distance"));
		Run("click Pause\nframes 1");
		z = At.z;
		Run("seconds 1");
		Assert.Equal(z, At.z);
		Assert.True(anim.IsPlaying("Idle"));
		Assert.NotNull(Find("Play"));
		Assert.False(SoundManager.instance.bgmSound.isPlaying);
		Run("click Pause");
		Assert.Contains("click: Pause is disabled", log.ToString());
		Run("click Play\nframes 1");
		Assert.True(SoundManager.instance.bgmSound.isPlaying);
		Assert.True(anim.IsPlaying("Run"));
	}

	// A fresh start flies the camera along doIntro1's paths 0 to 3 in turn with the intro
	// music, then doIntro2 hands it to CameraFollow and swaps in the run's music; after a revive it
	// follows the hero at once.
	[Fact]
	public void TheIntroFliesTheCameraThenItFollowsTheHero()
	{
		Random.InitState(1);
		Host.Load("MyGamePlay");
		BgWorld.instance.enabled = false;
		Transform cam = Find("Main Camera").transform;
		Run("seconds 0.25");
		Assert.InRange(Vector3.Distance(cam.position, new Vector3(43, 43, -10)), 0, 2);
		Assert.True(SoundManager.instance.grandIntro.isPlaying);
		Vector3[] ends = { new Vector3(10, 15, -60), new Vector3(0, 15, -100), new Vector3(-9, 15, -75), new Vector3(0, 15, -90) };
		int reached = 0;
		while (!hero.startCameraFollow)
		{
			if (reached < 4 && Vector3.Distance(cam.position, ends[reached]) < 1) reached++;
			Host.Frames(1);
		}
		Assert.Equal(4, reached);
		Assert.InRange(Time.time, 10, 12);
		Assert.False(SoundManager.instance.grandIntro.isPlaying);
		Assert.True(SoundManager.instance.bgmSound.isPlaying);
		Run("click Play\nframes 1");
		Assert.Equal(At + new Vector3(0, 3, -5), cam.position);

		gameDb.setTotalGems(10);
		Lay(16, -2.1f, 3);
		Run("seconds 1\nclick Revive\nframes 1");
		Assert.True(hero.startCameraFollow);
		Assert.Equal(-20, At.z, 1);
		Assert.Equal(At + new Vector3(0, 3, -5), cam.position);
	}

	// Keys A and D, swipes and the swap button move the hero between the side lanes.
	[Fact]
	public void KeysSwipesAndTheSwapButtonChangeLanes()
	{
		Begin();
		Run("key D\nseconds 1");
		Assert.Equal(2.1f, At.x, 1);
		Run("key A\nseconds 1");
		Assert.Equal(-2.1f, At.x, 1);
		Run("swipe 600 300 700 300\nseconds 1");
		Assert.Equal(2.1f, At.x, 1);
		Run("swipe 700 300 600 300\nseconds 1");
		Assert.Equal(-2.1f, At.x, 1);
		// The swap button is shown from a restart on (GameControl.swapBut).
		Assert.Null(Find("swapBut1"));
		Run("key Escape\nclick PauseRestart");
		WaitIntros();
		Run("click swapBut1\nseconds 1");
		Assert.Equal(2.1f, At.x, 1);
	}

	// CheckLaneStraight: a box trigger takes the hero to the middle lane; a left swipe from there
	// goes to the left lane, a right one to the right lane.
	[Fact]
	public void SwipesFromTheMiddleLaneGoTheirWay()
	{
		Begin();
		foreach (var swipe in new[] { "swipe 700 300 600 300", "swipe 600 300 700 300" })
		{
			GameObject box = new GameObject("box");
			box.tag = "box";
			box.AddComponent<BoxCollider>().isTrigger = true;
			box.transform.position = At + new Vector3(0, 1, 2);
			box.transform.localScale = new Vector3(7, 2, 1);
			Run("seconds 1");
			Assert.Equal(0, At.x, 1);
			Run(swipe + "\nseconds 1");
			Assert.Equal(swipe.EndsWith("600 300") ? -2.1f : 2.1f, At.x, 1);
		}
	}

	// Key W, a tap and the jump button each lift the hero off the floor; it lands again.
	[Fact]
	public void KeyTapAndJumpButtonJump()
	{
		Begin();
		Run("frames 1");
		foreach (string input in new[] { "key W", "tap 600 300", "click jumpButton" })
		{
			Run(input + "\nframes 10");
			Assert.True(At.y > 0.5f, input);
			Run("seconds 1");
			Assert.Equal(0.15f, At.y, 2);
			Assert.True(hero.characterController.isGrounded);
		}
	}

	// The turn piece of the builder's table (id 67), laid 6 ahead on the middle lane along the
	// hero's heading, with the tag and kind of turn asked for.
	static GameObject Turn(string tag, TurnType type)
	{
		Vector3 ahead = hero.transform.forward;
		Vector3 pos = At + ahead * 6;
		if (Mathf.Abs(ahead.z) > 0.5f) pos.x = hero.posMiddleRef; else pos.z = hero.posMiddleRef;
		GameObject t = Lay(67, pos.x, pos.z - At.z, Quaternion.LookRotation(ahead));
		t.tag = tag;
		t.GetComponent<TurnItem>().turnTypeItem = type;
		return t;
	}

	// The wallRight RtTurn piece makes the hero curve right and run along +x with its lanes
	// on z through the piece (right lane at z - 2.1); wallLeft LtTurn turns it back, and the same
	// pair the other way round runs it along -x and back.
	[Fact]
	public void TurnPiecesCurveTheHeroOntoTheNewHeading()
	{
		Begin();
		Transform cam = Find("Main Camera").transform;
		GameObject piece = Lay(67, 0, 6);
		Assert.Equal("wallRight", piece.tag);
		Run("seconds 2");
		Assert.Equal(90, hero.transform.eulerAngles.y, 1);
		Assert.Equal(Controller.MOVING_RIGHT, hero.moveStyle);
		Assert.Equal(piece.transform.position.z - 2.1f, At.z, 1);
		Assert.Equal(At + new Vector3(-5, 3, 0), cam.position);
		float x = At.x;
		Run("seconds 1");
		Assert.InRange(At.x - x, 6.5f, 7.5f);
		var turns = new[] { ("wallLeft", TurnType.LtTurn, 0, Controller.MOVING_STRAIGHT), ("wallLeft", TurnType.LtTurn, 270, Controller.MOVING_LEFT), ("wallRight", TurnType.RtTurn, 0, Controller.MOVING_STRAIGHT) };
		foreach (var (tag, type, yaw, style) in turns)
		{
			GameObject t = Turn(tag, type);
			Run("seconds 2");
			Assert.Equal(yaw, hero.transform.eulerAngles.y, 1);
			Assert.Equal(style, hero.moveStyle);
			Assert.False(hero.turnCol);
			Vector3 lane = t.transform.position + hero.transform.right * 2.1f;
			Assert.Equal(style == Controller.MOVING_STRAIGHT ? lane.x : lane.z, style == Controller.MOVING_STRAIGHT ? At.x : At.z, 1);
		}
	}

	// Coin triggers named smallCoin, mediumCoin and bigCoin add 10, 20 and 30 to the run's
	// coins and the saved total and show the coin's effect; a coin of another name adds nothing.
	[Fact]
	public void CoinsAddTheirValueByName()
	{
		Begin();
		gameDb.setTotalCoin(100);
		GameObject small = Lay(34, -2.1f, 3);
		Lay(35, -2.1f, 6);
		Lay(37, -2.1f, 9);
		Lay(34, -2.1f, 12).name = "coin";
		Run("seconds 0.3");
		Assert.Equal(10, GameAttribute.gameAttribute.coin);
		Assert.False(small.transform.Find("Coin").gameObject.activeSelf);
		Assert.True(small.transform.Find("Effect").gameObject.activeSelf);
		Run("seconds 2");
		Assert.Equal(60, GameAttribute.gameAttribute.coin);
		Assert.Equal(160, gameDb.getTotalCoin());
		Assert.Equal("60", TextOf("Coins"));
		Assert.True(small.transform.Find("Coin").gameObject.activeSelf);
	}

	// The Item pick-up turns the magnet on; food reaching it adds 6 coins and flies to the
	// hero; the magnet goes off after its time.
	[Fact]
	public void TheMagnetPickUpDrawsFoodToTheHero()
	{
		Begin();
		Lay(32, -2.1f, 3);
		Run("seconds 0.5");
		Assert.True(hero.magnet.activeSelf);
		Assert.True(GameAttribute.gameAttribute.PowerUpActive);
		GameObject food = Lay(50, 2.1f, 8);
		float away = Vector3.Distance(food.transform.position, At);
		Run("frames 5");
		Assert.Equal(6, GameAttribute.gameAttribute.coin);
		Assert.InRange(Vector3.Distance(food.transform.position, At), 1.5f, away - 1);
		Run("frames 30");
		Assert.Equal(new Vector3(-100, -100, -100), food.transform.position);
		Run("seconds 10");
		Assert.False(hero.magnet.activeSelf);
		Assert.False(GameAttribute.gameAttribute.PowerUpActive);
	}

	// A Herofall obstacle plays the death clip, takes the life and saves the better
	// distance; the revive screen's slider fills, then the game-over screen shows the run; the
	// restart button starts a new run from posStart with the intros.
	[Fact]
	public void AnObstacleEndsTheRunAndRestartBeginsANewOne()
	{
		Begin();
		Run("seconds 1");
		Lay(34, -2.1f, 2);
		Lay(16, -2.1f, 8);
		Run("seconds 1.5");
		Assert.True(anim.IsPlaying("Death"));
		Assert.Equal(0, GameAttribute.gameAttribute.life);
		int run = (int)GameAttribute.gameAttribute.distance;
		Assert.Equal(run, GameData.LoadDistance());
		Assert.NotNull(Find("ReviveScreen"));
		Assert.InRange(Find("reviveSlider").GetComponent<Slider>().value, 0.1f, 0.9f);
		Run("seconds 2");
		Assert.Null(Find("ReviveScreen"));
		Assert.Equal("10", TextOf("CurCoins"));
		Assert.Equal("10", TextOf("Total"));
		Assert.Equal(run + " M", TextOf("CurDist"));
		Assert.Equal(run + " M", TextOf("Best"));
		Run("click Restart\nframes 1");
		Assert.Null(Find("GameoverScreen"));
		Assert.Equal(new Vector3(-2.1f, 0, -100), At);
		Assert.True(GameAttribute.gameAttribute.intro1Start);
		Assert.False(hero.startCameraFollow);
		WaitIntros();
		Run("seconds 1");
		Assert.InRange(At.z, -94, -92);
		Assert.InRange(GameAttribute.gameAttribute.distance, 6, 8);
		Assert.Equal(1, GameAttribute.gameAttribute.life);
	}

	// Revive: with fewer than 10 crowns the alert shows and nothing is taken (its close button
	// leads to the game-over screen, and ends the revive screen's countdown if it runs); with 10 or
	// more Revive takes 10 and the hero runs again from (0, 0, -20) with no intro, with the controls
	// that the countdown hid and the music as its toggle is; crowns bought at the alert do the same.
	[Fact]
	public void ReviveCostsTenCrowns()
	{
		gameDb.setTotalGems(9);
		Begin();
		Lay(16, -2.1f, 3);
		Run("seconds 1\nclick Revive");
		Assert.NotNull(Find("Alert"));
		Assert.Null(Find("ReviveScreen"));
		Assert.Equal(9, gameDb.getTotalGems());
		Run("click ReviveClose");
		Assert.NotNull(Find("GameoverScreen"));
		Begin();
		Lay(16, -2.1f, 3);
		Run("seconds 1");
		GameControl.instance.ReviveCloseButton.onClick.Invoke();
		Assert.Null(Find("ReviveScreen"));
		Assert.NotNull(Find("GameoverScreen"));
		gameDb.setTotalGems(12);
		Begin();
		Run("key Escape\ntoggle musicToggle off\nframes 1\nkey Escape");
		Lay(16, -2.1f, 3);
		Run("seconds 1\nclick Revive\nframes 1");
		Assert.Equal(2, gameDb.getTotalGems());
		Assert.Equal(0, At.x, 1);
		Assert.Equal(-20, At.z, 1);
		Assert.False(GameAttribute.gameAttribute.intro1Start);
		Run("seconds 1");
		Assert.Equal(1, GameAttribute.gameAttribute.life);
		Assert.InRange(At.z, -14, -12);
		Assert.Equal(-2.1f, At.x, 1);
		ControlsBackWithMusic(false);
		Run("key Escape\ntoggle musicToggle on\nframes 1\nkey Escape");
		Lay(16, -2.1f, 3);
		Run("seconds 1\nclick Revive");
		Assert.NotNull(Find("Alert"));
		gameDb.setTotalGems(12);
		Run("send Canvas relifeOnPurchase\nframes 1");
		Assert.Equal(2, gameDb.getTotalGems());
		Assert.Equal(-20, At.z, 1);
		ControlsBackWithMusic(true);

		void ControlsBackWithMusic(bool music)
		{
			Assert.NotNull(Find("swapBut1"));
			Assert.NotNull(Find("Power Buttons"));
			Assert.True(GameControl.instance.Pause.interactable);
			Assert.Equal(music, SoundManager.instance.bgmSound.isPlaying);
		}
	}

	// Herofall rules: a shield or a flight keeps the hero safe; with auto jump only hur3 hurts,
	// with auto swap every obstacle but hur3 hurts.
	[Theory]
	[InlineData("shield", 16, 1)]
	[InlineData("flight", 16, 1)]
	[InlineData("autoJump", 16, 1)]
	[InlineData("autoJump", 18, 0)]
	[InlineData("autoSwap", 16, 0)]
	public void PowerUpsDecideWhichObstaclesHurt(string power, int obstacle, int life)
	{
		gameDb.setTotalCoin(1000);
		Begin();
		if (power == "flight")
		{
			GameControl.instance.powerUps.SetActive(true);
			GameControl.instance.powerUps.transform.position = At + new Vector3(0, 0, 2);
			Run("seconds 0.5");
		}
		else Run("click " + power);
		Lay(obstacle, -2.1f, 12);
		Run("seconds 2");
		Assert.Equal(life, GameAttribute.gameAttribute.life);
	}

	// Play resumes the music only when the music toggle is on.
	[Fact]
	public void PlayLeavesTheMusicOffWhenTheToggleIsOff()
	{
		Begin(false);
		Run("key Escape\ntoggle musicToggle off\nframes 1\nkey Escape\nclick Play\nframes 1");
		Assert.Equal("false", GameData.LoadSound());
		Assert.True(anim.IsPlaying("Run"));
		Assert.False(SoundManager.instance.bgmSound.isPlaying);
	}

	// The best distance only grows: a shorter run leaves it.
	[Fact]
	public void AShorterRunKeepsTheBestDistance()
	{
		GameData.SaveDistance(500);
		Begin();
		Lay(16, -2.1f, 3);
		Run("seconds 3");
		Assert.Equal(500, GameData.LoadDistance());
		Assert.Equal("500 M", TextOf("Best"));
	}
}
