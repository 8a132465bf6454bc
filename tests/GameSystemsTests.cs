using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

// The game scene's systems through the host's builder "MyGamePlay": shop and flight, HUD and
// levels, missions and the hero's counts, tutorial, level builder, item and hero animation,
// scenery. As in GamePlayTests, the level builder is off unless the test is about it, and pieces
// are laid from its own table.
public class GameSystemsTests : GameSceneTest
{
	static GameAttribute game { get { return GameAttribute.gameAttribute; } }
	static PowerUpManager shop { get { return PowerUpManager.instance; } }

	// Loads the scene (its Start runs in the first frame), the level builder on or off.
	static void Load(bool builder = false)
	{
		Random.InitState(1);
		Host.Load("MyGamePlay");
		BgWorld.instance.enabled = builder;
		Host.Frames(1);
	}

	// Loads the scene with the level builder on and only style 1 of its hurdle table filled, which
	// it returns.
	static BaseStyleHurdles LoadStyle1()
	{
		Load(true);
		BaseStyleHurdles[] styles = BgWorld.instance.GetComponent<GameStyles>().StyleObj;
		for (int i = 0; i < styles.Length; i++) if (i != 1) styles[i].chars.Clear();
		return styles[1];
	}

	// Waits out the camera intros, clicks Play and runs a frame (the hero lands on the floor).
	static void Play()
	{
		Until(() => hero.startCameraFollow, 15);
		Run("click Play\nframes 1");
	}

	static void Begin()
	{
		Load();
		Play();
	}

	// The shop's buttons follow the coins (white and how many they cover, else grey with 0),
	// each hint shows for 5 s; auto jump takes 300 coins, hides the buttons, shows its banner for
	// 2 s and the countdown 10 to 0, lifting the hero at jump triggers by their name; then the hero
	// blinks and the buttons come back.
	[Fact]
	public void TheShopSellsAnAutoJumpThatLiftsTheHeroByTheTriggersName()
	{
		gameDb.setTotalCoin(1300);
		Load();
		string[] counts = { "4", "1", "2", "0" };
		for (int i = 0; i < 4; i++)
		{
			Assert.Equal(i < 3, shop.but[i].interactable);
			Assert.Equal(i < 3 ? Color.white : Color.gray, shop.but[i].image.color);
			Assert.Equal(counts[i], shop.tex[i].text);
			Assert.Equal(i < 3, shop.ban[i].activeSelf);
		}
		Run("seconds 4.9");
		Assert.True(shop.ban[0].activeSelf);
		Run("seconds 0.2");
		Assert.All(shop.ban, b => Assert.False(b.activeSelf));
		Play();
		Run("click autoJump\nframes 1");
		Assert.Equal(1000, gameDb.getTotalCoin());
		Assert.All(shop.but, b => Assert.False(b.gameObject.activeSelf));
		Assert.Equal("Auto Jump PowerUp Activate", TextOf("bannerText"));
		Text count = Find("boostCntText").GetComponent<Text>();
		Assert.Equal("10", count.text);
		Run("seconds 2");
		Assert.Null(Find("banner"));
		Assert.Equal("9", count.text);
		// small, medium and big hurdles: their triggers lift the hero 5, 7 and 8 (gravity 20).
		var peaks = new List<float>();
		foreach (int id in new[] { 16, 17, 22 })
		{
			Lay(id, -2.1f, 6);
			float top = 0;
			for (int f = 0; f < 90; f++) { Host.Frames(1); top = Mathf.Max(top, At.y - 0.15f); }
			peaks.Add(top);
		}
		Assert.InRange(peaks[0], 0.45f, 0.65f);
		Assert.InRange(peaks[1], 1.0f, 1.25f);
		Assert.InRange(peaks[2], 1.35f, 1.6f);
		Assert.Equal(1, game.life);
		Until(() => Find("boostCnt") == null, 20);
		Assert.Equal("0", count.text);
		Assert.InRange(Until(() => !Find("Hero").transform.Find("HeroBoy").gameObject.activeSelf, 1), 0.05f, 0.2f);
		Assert.InRange(Until(() => shop.but[0].gameObject.activeSelf, 5), 3.5f, 4.5f);
		// A second power-up counts from 10 again.
		Run("click shield\nframes 1");
		Assert.Equal("10", TextOf("boostCntText"));
		// A restart while the hero blinks hidden shows it again.
		Until(() => Find("HeroBoy") == null, 25);
		Run("key Escape\nclick PauseRestart");
		Assert.NotNull(Find("HeroBoy"));
		Assert.Equal(0, Private<int>(hero, "blinkCnt"));
	}

	// The other goods: the crown hint also hides after 5 s; 5000 coins become 30 crowns and the
	// banner shows whatever the balance; auto swap (600) changes lane at a swap trigger, so hur3 is
	// passed; a hint seen once does not show again.
	[Fact]
	public void CrownsAndAutoSwapAndTheHintsShownOnce()
	{
		gameDb.setTotalCoin(5600);
		Load();
		Assert.True(shop.ban[3].activeSelf);
		Run("seconds 5.1");
		Assert.False(shop.ban[3].activeSelf);
		Run("click crown\nframes 1");
		Assert.Equal(600, gameDb.getTotalCoin());
		Assert.Equal(30, gameDb.getTotalGems());
		Assert.Equal("Add 30 Crowns", TextOf("bannerText"));
		Run("seconds 2.1");
		shop.crownActivate();
		Assert.Equal("Add 30 Crowns", TextOf("bannerText"));
		Assert.Equal(600, gameDb.getTotalCoin());
		Assert.Equal(30, gameDb.getTotalGems());
		Play();
		Run("click autoSwap");
		Assert.Equal(0, gameDb.getTotalCoin());
		Lay(18, -2.1f, 12);
		Run("seconds 2.5");
		Assert.Equal(2.1f, At.x, 1);
		Assert.Equal(1, game.life);
		gameDb.setTotalCoin(5000);
		Load();
		Assert.All(shop.ban, b => Assert.False(b.activeSelf));
	}

	// A powerUp pick-up makes the hero fly at 25 with no gravity for a countdown of 5 (2 s
	// each), then it runs at its own speed again (8 once past 100 m).
	[Fact]
	public void ThePowerUpPickUpMakesTheHeroFly()
	{
		Begin();
		Run("seconds 1");
		GameControl.instance.powerUps.SetActive(true);
		GameControl.instance.powerUps.transform.position = At + new Vector3(0, 0, 2);
		Run("frames 10");
		Text count = Find("boostCntText").GetComponent<Text>();
		Assert.Equal("5", count.text);
		float z = At.z, y = At.y;
		Run("seconds 1");
		Assert.Equal(25, At.z - z, 1);
		Assert.Equal(y, At.y);
		Assert.Equal(15, game.speed);
		Assert.InRange(Until(() => Find("boostCnt") == null, 12), 9, 10);
		Assert.Equal("0", count.text);
		z = At.z;
		Run("seconds 1");
		Assert.Equal(8, At.z - z, 1);
	}

	// The HUD follows the run; 50 m before the best the board shows it 50 ahead; each
	// target (200 m, then 200 more) raises the level and pays a reward of the level's band, shown
	// for 3 s; at the power-up threshold (550 to 749 m) the pick-up is placed 50 ahead, and the next
	// threshold is 50 to 199 m further on.
	[Fact]
	public void TheHudFollowsTheRunAndEachTargetRaisesTheLevel()
	{
		GameData.SaveDistance(100);
		gameDb.setTotalCoin(50);
		gameDb.setTotalGems(4);
		Begin();
		Lay(34, -2.1f, 3);
		Run("seconds 1");
		Assert.Equal("10", TextOf("Coins"));
		Assert.Equal("60", TextOf("TotalCoins"));
		Assert.Equal("4", TextOf("Crowns"));
		Assert.Equal("LEVEL 1", TextOf("Level"));
		Assert.Equal((int)game.distance + "M / 200M", TextOf("Distance"));
		Until(() => Find("board") != null);
		Assert.InRange(game.distance, 50, 50.2f);
		Assert.Equal("100M", Find("boardText").GetComponent<TextMesh>().text);
		Assert.Equal(hero.heroCurZ + 50, Find("board").transform.position.z, 2);
		Assert.InRange(Until(() => Find("bestTarget") != null), 1.9f, 2.1f);
		Assert.InRange(Until(() => Find("bestTarget") == null), 2.9f, 3.1f);
		for (int level = 2; level <= 3; level++)
		{
			int coins = gameDb.getTotalCoin(), gems = gameDb.getTotalGems();
			Until(() => gameDb.getLevel() == level);
			Assert.InRange(game.distance, level * 200 - 200, level * 200 - 199.8f);
			Assert.Equal(level * 200, gameDb.getDisTarget());
			Run("frames 1");
			Assert.Equal("LEVEL " + level, TextOf("Level"));
			Assert.EndsWith("M / " + level * 200 + "M", TextOf("Distance"));
			string[] reward = TextOf("rewardText").Split(' ');
			int n = int.Parse(reward[2]);
			if (reward[3] == "Coins") Assert.InRange(n, 100, 299); else Assert.InRange(n, 1, 2);
			Assert.Equal(coins + (reward[3] == "Coins" ? n : 0), gameDb.getTotalCoin());
			Assert.Equal(gems + (reward[3] == "Crowns" ? n : 0), gameDb.getTotalGems());
			Assert.InRange(Until(() => Find("showLevelFinish") == null), 2.9f, 3.1f);
		}
		Until(() => Find("powerUps") != null);
		Assert.InRange(game.distance, 550, 750);
		Assert.Equal(hero.heroCurZ + 50, Find("powerUps").transform.position.z, 2);
		Assert.InRange(Private<int>(GameControl.instance, "powerupsTargetScore") - game.distance, 49, 200);
	}

	// The reward's band is the new level's: from 10 up 300 to 999 coins or 2 crowns, from 20 up
	// 1000 to 1499 or 3 to 4, from 30 up 1500 to 1999 or 5 to 9.
	[Theory]
	[InlineData(9, 300, 999, 2, 2)]
	[InlineData(19, 1000, 1499, 3, 4)]
	[InlineData(29, 1500, 1999, 5, 9)]
	public void TheRewardFollowsTheLevelsBand(int level, int coinsMin, int coinsMax, int crownsMin, int crownsMax)
	{
		gameDb.setLevel(level);
		gameDb.setDisTarget(10);
		GameData.SaveSound("true");
		Begin();
		Until(() => Find("showLevelFinish") != null, 3);
		string[] reward = TextOf("rewardText").Split(' ');
		int n = int.Parse(reward[2]);
		if (reward[3] == "Coins") Assert.InRange(n, coinsMin, coinsMax); else Assert.InRange(n, crownsMin, crownsMax);
		Assert.Equal(reward[3] == "Coins" ? n : 0, gameDb.getTotalCoin());
		Assert.Equal(reward[3] == "Crowns" ? n : 0, gameDb.getTotalGems());
	}

	// Music and pause: the toggle off saves "false" and stops the music, on saves "true" and
	// resumes it; Escape shows the pause screen and pauses (the hero and the animals coming at it
	// stand still), Escape again hides it and runs on.
	[Fact]
	public void TheMusicToggleAndEscapePause()
	{
		Begin();
		Assert.True(SoundManager.instance.bgmSound.isPlaying);
		Run("key Escape");
		Assert.NotNull(Find("PauseScreen"));
		Assert.True(game.pause);
		Run("toggle musicToggle off\nframes 1");
		Assert.Equal("false", GameData.LoadSound());
		Assert.False(SoundManager.instance.bgmSound.isPlaying);
		Run("toggle musicToggle on\nframes 1");
		Assert.Equal("true", GameData.LoadSound());
		Assert.True(SoundManager.instance.bgmSound.isPlaying);
		GameObject deer = Lay(30, -2.1f, 12);
		Vector3 at = At, deerAt = deer.transform.position;
		Run("seconds 5");
		Assert.Equal(at, At);
		Assert.Equal(deerAt, deer.transform.position);
		Assert.Equal(1, game.life);
		Run("key Escape\nseconds 0.5");
		Assert.Null(Find("PauseScreen"));
		Assert.False(game.pause);
		Assert.InRange(At.z - at.z, 3, 4);
	}

	// A new player's mission (level 1) shows at start with its progress, on the notice that
	// NotfDisable animates; at 500 m the notice says it is done and the unlock flag moves on to
	// level 2, now the furthest.
	[Fact]
	public void ANewPlayersFirstMissionCompletesAt500Metres()
	{
		Begin();
		Assert.Equal("Level 1: Run 500 m", TextOf("missionText"));
		Assert.Same(Find("missionPanel").GetComponent<Animator>(), Private<Animator>(Find("missionNotification").GetComponent<NotfDisable>(), "anim"));
		Run("seconds 10");
		Assert.Equal((int)game.distance + "/500", TextOf("missionProgress"));
		Until(() => gameDb.getLevel2() == "true");
		Assert.InRange(game.distance, 500, 500.2f);
		Assert.Equal("Congrats!-You Have Completed This Level", TextOf("missionText"));
		Assert.Equal("false", gameDb.getLevel1());
		Assert.Equal(2, gameDb.getFinalLevel());
		Assert.Equal("500/500", TextOf("missionProgress"));
	}

	// A first run that passed 200 m without finishing raised the saved level past the furthest:
	// the next run still plays level 1, which completes at 500 m.
	[Fact]
	public void ALevelRaisedPastTheFurthestPlaysTheFurthestMission()
	{
		gameDb.setLevel(2);
		Begin();
		Assert.Equal("Level 1: Run 500 m", TextOf("missionText"));
		Assert.Equal("0/500", TextOf("missionProgress"));
		game.distance = 499.9f;
		Run("frames 2");
		Assert.Equal("true", gameDb.getLevel2());
		Assert.Equal("500/500", TextOf("missionProgress"));
	}

	// A player at this level, with the given level the furthest reached.
	static void AtLevel(int level, int furthest)
	{
		PlayerPrefs.DeleteAll();
		gameDb.setLevel(level);
		gameDb.setLevel1("false");
		PlayerPrefs.SetString("Level" + furthest, "true");
	}

	// Counted missions: level 5 (ten jumps: keys, taps, the jump button) is done at the tenth and
	// not before; level 16 (ten lane swaps: keys, swipes, from the middle lane too) counts only
	// changes of lane (not A on the left lane, nor a box's move to the middle); level 4 shows the
	// auto-swap boosts taken (not auto jump) and completes on one; level 27 needs all three boosts.
	[Fact]
	public void CountedMissionsCompleteOnTheHerosCounts()
	{
		AtLevel(5, 5);
		Begin();
		Assert.Equal("Level 5: Jump 10 times", TextOf("missionText"));
		for (int i = 0; i < 10; i++)
		{
			Assert.Equal(i + "/10", TextOf("missionProgress"));
			Assert.Equal("true", gameDb.getLevel5());
			Run(new[] { "key W", "tap 600 300", "click jumpButton" }[i % 3] + "\nseconds 1");
		}
		Assert.Equal("10/10", TextOf("missionProgress"));
		Assert.Equal(6, gameDb.getFinalLevel());
		Assert.Equal("Congrats!-You Have Completed This Level", TextOf("missionText"));

		AtLevel(16, 16);
		Begin();
		GameObject box = new GameObject("box");
		box.tag = "box";
		box.AddComponent<BoxCollider>().isTrigger = true;
		box.transform.position = At + new Vector3(0, 1, 2);
		Run("key A\nseconds 1");
		Assert.Equal(0, At.x, 1);
		Assert.Equal("0/10", TextOf("missionProgress"));
		string[] swaps = { "key D", "key A", "swipe 600 300 700 300", "swipe 700 300 600 300" };
		for (int i = 0; i < 10; i++) Run(swaps[(i + 3) % 4] + "\nseconds 1");
		Assert.Equal(10, missions.instance.swapCnt);
		Assert.Equal(17, gameDb.getFinalLevel());

		AtLevel(4, 4);
		gameDb.setTotalCoin(900);
		Begin();
		Run("click autoJump\nframes 1");
		Assert.Equal("0/1", TextOf("missionProgress"));
		Until(() => shop.but[0].gameObject.activeSelf, 30);
		Run("click autoSwap\nframes 1");
		Assert.Equal("1/1", TextOf("missionProgress"));
		Assert.Equal(5, gameDb.getFinalLevel());

		AtLevel(27, 27);
		gameDb.setTotalCoin(1900);
		Begin();
		foreach (string boost in new[] { "autoJump", "shield", "autoSwap" })
		{
			Assert.Equal(27, gameDb.getFinalLevel());
			Run("click " + boost);
			Until(() => shop.but[0].gameObject.activeSelf, 30);
		}
		Assert.Equal(28, gameDb.getFinalLevel());
	}

	// Level 15 (7 jumps and 7 swaps) shows each goal as met once its counter reaches it.
	[Fact]
	public void LevelFifteenShowsEachGoalMetOnceReached()
	{
		AtLevel(15, 15);
		Begin();
		Assert.Equal("0/7 0/7", TextOf("missionProgress"));
		missions.instance.jumpCnt = 3;
		missions.instance.swapCnt = 9;
		Run("frames 1");
		Assert.Equal("3/7 7/7", TextOf("missionProgress"));
	}

	// A replayed level (the furthest above it): no notice at start, the progress reads full, and
	// meeting its count completes nothing.
	[Fact]
	public void AReplayedLevelCompletesNothing()
	{
		AtLevel(5, 6);
		Begin();
		Assert.Null(Find("missionNotification"));
		Assert.Equal("10/10", TextOf("missionProgress"));
		for (int i = 0; i < 10; i++) Run("key W\nseconds 1");
		Assert.Equal(10, missions.instance.jumpCnt);
		Assert.Null(Find("missionNotification"));
		Assert.Equal("true", gameDb.getLevel6());
		Assert.Equal(6, gameDb.getFinalLevel());
	}

	// With the tutorial flag "true", a jump trigger pauses the run and shows its hint by
	// name; tutButton hides it and the run goes on (the flag stays); a swap trigger pauses with
	// swapImages, clears the flag and turns the tutorial off. With the flag "false" it is off.
	[Fact]
	public void TheTutorialPausesAtTheFirstJumpAndSwapTriggers()
	{
		gameDb.setTut("true");
		Begin();
		Lay(16, -2.1f, 8);
		Run("seconds 1");
		Assert.True(game.pause);
		Assert.NotNull(Find("tutButton"));
		Assert.Equal("Press Screen for 0.25 sec for Jumping Small Hurdle", TextOf("jumpHint"));
		Assert.True(anim.IsPlaying("Idle"));
		float z = At.z;
		Run("seconds 1");
		Assert.Equal(z, At.z);
		Run("click tutButton\nframes 1");
		Assert.Null(Find("jumpImages"));
		Assert.Null(Find("tutButton"));
		Assert.False(game.pause);
		Assert.True(anim.IsPlaying("Run"));
		Assert.Equal("true", gameDb.getTut());
		Run("key W\nseconds 1");
		Assert.InRange(At.z - z, 6.5f, 7.5f);
		Lay(18, -2.1f, 10);
		Run("seconds 1");
		Assert.True(game.pause);
		Assert.NotNull(Find("swapImages"));
		Assert.NotNull(Find("tutButton"));
		Assert.Equal("false", gameDb.getTut());
		Assert.Null(Find("tutorial"));
		Run("click tutButton\nkey D\nseconds 2");
		Assert.Null(Find("swapImages"));
		Assert.Equal(2.1f, At.x, 1);
		Assert.Equal(1, game.life);
		Load();
		Assert.Null(Find("tutorial"));
	}

	// With one pattern filled (style 1), the builder lays it from 50 ahead every 48, each
	// piece at its lane (2.1 apart), row (4 apart) and offset (track 1.2 up, 4 on), with its
	// background and spinning coins; a piece 30 behind is gone, later patterns come as the hero
	// runs (under a shield, for the hurdles on its lane).
	[Fact]
	public void TheLevelBuilderLaysPatternsAheadAndRemovesThoseBehind()
	{
		gameDb.setTotalCoin(1000);
		LoadStyle1();
		Until(() => hero.startCameraFollow, 15);
		Assert.Null(Find("hur1"));
		Run("click Play\nclick shield");
		float z0 = At.z + 50;
		Run("frames 1");
		Assert.Equal(new Vector3(-2.1f, 0, z0 + 4), Find("hur1").transform.position);
		Assert.Equal(new Vector3(2.1f, 0, z0 + 4), Find("hur2").transform.position);
		Assert.Equal(new Vector3(-2.1f, 0, z0 + 12), Find("smallCoin").transform.position);
		Assert.Equal(new Vector3(0, 1.2f, z0 + 36), Find("track").transform.position);
		Assert.True(Find("smallCoin").transform.Find("Coin").GetComponent<Animation>().IsPlaying("CoinAnimation"));
		Assert.Equal(new Vector3(0, 0, z0 + 4), Find("ground").transform.position);
		Assert.Equal(new Vector3(0, 0, z0 + 28), Find("hill").transform.position);
		Until(() => At.z > z0 + 34.5f, 20);
		Assert.Equal(z0 + 52, Find("hur1").transform.position.z, 2);
		Until(() => At.z > z0 + 82.5f, 20);
		Assert.Equal(z0 + 100, Find("hur1").transform.position.z, 2);
		Assert.Equal(1, game.life);
	}

	// Restart replays the camera intros with the run still on: nothing is laid, so nothing comes
	// toward the waiting hero, until they end.
	[Fact]
	public void NothingIsLaidWhileTheIntrosReplayAfterRestart()
	{
		Load(true);
		Play();
		Run("seconds 3\nkey Escape\nclick PauseRestart\nframes 1");
		List<GameObject> pieces = Private<List<GameObject>>(BgWorld.instance, "pieces");
		Assert.True(game.intro1Start);
		while (game.intro1Start || game.intro2Start)
		{
			Assert.Empty(pieces);
			Host.Frames(1);
		}
		Run("frames 1");
		Assert.NotEmpty(pieces);
	}

	// A revive puts the hero at (0, 0, -20), here less than 15 from where it died: the old track
	// still goes, and a new one is laid from there (style 1 without its left-lane pieces).
	[Fact]
	public void AReviveNearWhereTheHeroDiedLaysANewTrack()
	{
		gameDb.setTotalGems(10);
		LoadStyle1().chars.RemoveAll(c => c.lane == 0);
		Play();
		Until(() => At.z > -31, 15);
		Lay(16, -2.1f, 3);
		Run("seconds 1");
		Assert.Equal(0, game.life);
		List<GameObject> pieces = Private<List<GameObject>>(BgWorld.instance, "pieces");
		var old = new List<GameObject>(pieces);
		Assert.Contains(old, p => p.transform.position.z > -20);
		Run("click Revive\nframes 1");
		Assert.All(old, p => Assert.True(p == null));
		Assert.NotEmpty(pieces);
		Assert.All(pieces, p => Assert.True(p.transform.position.z > 25));
	}

	// On the right lane beside the hero (a shield on): the tree loops idle until the runner
	// is under 2 s away, then falls and shows its dust; the stone waits 6 up, unseen, then drops
	// under gravity with its fire, lands, and parks at resetPos after its waits; the rock drops and
	// freezes; the rabbit sways across once under 4 s away; deer and rhino come at 3 and 6.
	[Fact]
	public void LaidItemsAnimateAsTheRunnerComes()
	{
		gameDb.setTotalCoin(1000);
		Begin();
		Run("click shield");
		GameObject tree = Lay(26, 2.1f, 30), stone = Lay(27, 2.1f, 40), rock = Lay(28, 2.1f, 50);
		GameObject rabbit = Lay(29, 2.1f, 60), deer = Lay(30, 2.1f, 70), rhino = Lay(31, 2.1f, 80);
		Run("frames 1");
		Assert.True(tree.GetComponent<Animation>().IsPlaying("idle"));
		Assert.Equal(6, stone.transform.position.y);
		Assert.False(stone.GetComponent<MeshRenderer>().enabled);
		Assert.True(rabbit.GetComponent<Animation>().IsPlaying("run"));
		float deerZ = deer.transform.position.z, rhinoZ = rhino.transform.position.z;
		Run("seconds 1");
		Assert.Equal(deerZ - 3, deer.transform.position.z, 3);
		Assert.Equal(rhinoZ - 6, rhino.transform.position.z, 3);
		// When each thing first happens, how many seconds off the runner is then, and where it is.
		var when = new Dictionary<string, float>();
		var away = new Dictionary<string, float>();
		var where = new Dictionary<string, Vector3>();
		Action<string, bool, GameObject> mark = (what, now, go) =>
		{
			if (!now || when.ContainsKey(what)) return;
			when[what] = Time.time;
			away[what] = (go.transform.position - At).magnitude / game.speed;
			where[what] = go.transform.position;
		};
		GameObject treeDust = tree.transform.Find("treeDust").gameObject;
		GameObject stoneDust = stone.transform.Find("stoneDust").gameObject, fire = stone.transform.Find("fire").gameObject;
		for (int f = 0; f < 16 * 60; f++)
		{
			Host.Frames(1);
			mark("tree falls", tree.GetComponent<Animation>().IsPlaying("fall"), tree);
			mark("tree dust", treeDust.activeSelf, tree);
			mark("tree dust off", when.ContainsKey("tree dust") && !treeDust.activeSelf, tree);
			mark("stone drops", fire.activeSelf && stone.GetComponent<MeshRenderer>().enabled, stone);
			mark("stone lands", stone.GetComponent<Rigidbody>().isKinematic && stoneDust.activeSelf, stone);
			mark("stone dust off", when.ContainsKey("stone lands") && !stoneDust.activeSelf, stone);
			mark("fire off", when.ContainsKey("stone lands") && !fire.activeSelf, stone);
			mark("stone parked", stone.transform.position == stone.GetComponent<ItemAnimateCtrl>().resetPos, stone);
			mark("rock drops", rock.GetComponent<Rigidbody>().useGravity, rock);
			mark("rock frozen", rock.GetComponent<Rigidbody>().isKinematic && when.ContainsKey("rock drops"), rock);
			mark("rabbit sways", rabbit.transform.position.x < 2.1f, rabbit);
			mark("rabbit across", rabbit.transform.position.x <= -2.1f, rabbit);
		}
		Func<string, string, float> gap = (a, b) => when[b] - when[a];
		foreach (string e in new[] { "tree falls", "stone drops", "rock drops" }) Assert.InRange(away[e], 1.9f, 2);
		Assert.InRange(gap("tree falls", "tree dust"), 0.38f, 0.42f);
		Assert.InRange(gap("tree dust", "tree dust off"), 1.23f, 1.27f);
		Assert.InRange(gap("stone drops", "stone lands"), 1.05f, 1.15f);
		Assert.Equal(0, where["stone lands"].y);
		Assert.InRange(gap("stone lands", "stone dust off"), 1.48f, 1.52f);
		Assert.InRange(gap("stone dust off", "fire off"), 4.98f, 5.02f);
		Assert.InRange(gap("fire off", "stone parked"), 4.98f, 5.02f);
		Assert.InRange(gap("rock drops", "rock frozen"), 1, 1.1f);
		Assert.True(where["rock frozen"].y < -4);
		Assert.Equal(where["rock frozen"], rock.transform.position);
		Assert.InRange(away["rabbit sways"], 3.8f, 4);
		Assert.InRange(gap("rabbit sways", "rabbit across"), 1.03f, 1.07f);
		Assert.Equal(1, game.life);
	}

	// Play runs, Pause idles; a jump plays one of the two jump clips (both come up) and
	// runs again when it is 95% through; an obstacle plays Death once, then DeathIdle loops.
	[Fact]
	public void TheHeroAnimationFollowsControllersStates()
	{
		Begin();
		Assert.True(anim.IsPlaying("Run"));
		Run("click Pause\nframes 1");
		Assert.True(anim.IsPlaying("Idle"));
		Run("click Play\nframes 1");
		Assert.True(anim.IsPlaying("Run"));
		var clips = new HashSet<string>();
		for (int i = 0; i < 6; i++)
		{
			Run("click jumpButton\nframes 2");
			string clip = anim.IsPlaying("Jump1") ? "Jump1" : "Jump2";
			Assert.True(anim.IsPlaying(clip));
			clips.Add(clip);
			Assert.InRange(Until(() => anim.IsPlaying("Run"), 1), 0.75f, 0.8f);
			Run("seconds 0.5");
		}
		Assert.Equal(2, clips.Count);
		Lay(16, -2.1f, 3);
		Until(() => anim.IsPlaying("Death"), 1);
		Assert.InRange(Until(() => anim.IsPlaying("DeathIdle"), 2), 0.95f, 1);
		Run("seconds 3");
		Assert.True(anim.IsPlaying("DeathIdle"));
	}

	// Watches a particle object being turned on.
	class Restarts : MonoBehaviour
	{
		public int count;
		void OnEnable() { count++; }
	}

	// While the hero runs the cloud strips move and each wraps behind the other at the
	// target, and a random particle restarts every 15 s; the windmill and the sun's rays spin; a
	// laid coin spins (CoinAnimation) until reset, and a coin taken hides, shows its effect and
	// points for 1.5 s, then comes back; the music is muted while the sound flag is "false".
	[Fact]
	public void TheSceneryMovesWithTheRun()
	{
		Load();
		Transform strip1 = Find("cloudStrip1").transform, strip2 = Find("cloudStrip2").transform;
		var restarts = new List<Restarts>();
		foreach (string p in new[] { "birds", "leaves", "butterflies" }) restarts.Add(Find(p).AddComponent<Restarts>());
		Transform mill = Find("windmill").transform, sun = Find("sunRays").transform;
		float millYaw = mill.eulerAngles.y, sunYaw = sun.eulerAngles.y;
		Run("frames 6");
		Assert.Equal(millYaw + 25, mill.eulerAngles.y, 2);
		Assert.Equal(sunYaw + 3, sun.eulerAngles.y, 2);
		Until(() => hero.startCameraFollow, 15);
		Assert.Equal(0, strip1.position.z);
		Assert.Equal(350, strip2.position.z);
		Run("click Play\nseconds 1");
		Assert.Equal(-6, strip1.position.z, 2);
		Assert.Equal(344, strip2.position.z, 2);
		Func<int> total = () => { int n = 0; foreach (Restarts r in restarts) n += r.count; return n; };
		Assert.Equal(3, total());
		Assert.InRange(Until(() => total() == 4, 15), 13.9f, 14.1f);
		Run("seconds 14.9");
		Assert.Equal(4, total());
		Run("seconds 0.2");
		Assert.Equal(5, total());
		Until(() => strip1.position.z > 0, 60);
		Assert.Equal(350, strip1.position.z - strip2.position.z, 0);

		GameObject coin = Lay(34, -2.1f, 6);
		ItemRotate spin = coin.GetComponentInChildren<ItemRotate>();
		spin.PlayCoin();
		Assert.True(spin.GetComponent<Animation>().IsPlaying("CoinAnimation"));
		spin.Reset();
		Assert.False(spin.GetComponent<Animation>().isPlaying);
		Transform points = coin.transform.Find("points");
		Until(() => points.gameObject.activeSelf, 2);
		Assert.False(spin.gameObject.activeSelf);
		Assert.True(coin.transform.Find("Effect").gameObject.activeSelf);
		Assert.Equal("+10", points.GetComponent<TextMesh>().text);
		Run("seconds 1");
		Assert.InRange(points.localPosition.z, 3.5f, 3.6f);
		Run("seconds 0.5");
		Assert.True(spin.gameObject.activeSelf);
		Assert.False(coin.transform.Find("Effect").gameObject.activeSelf);
		Assert.False(points.gameObject.activeSelf);
		Assert.Equal(new Vector3(0, 8.86f, 0), points.localPosition);

		Run("key Escape\ntoggle musicToggle off\nframes 1");
		Assert.True(SoundManager.instance.bgmSound.mute && SoundManager.instance.grandIntro.mute);
		Run("toggle musicToggle on\nframes 1");
		Assert.False(SoundManager.instance.bgmSound.mute || SoundManager.instance.grandIntro.mute);
	}
}
