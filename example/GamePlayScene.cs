// The game scene, "MyGamePlay": the objects that its scripts find by name or tag, the fields they
// are handed (plain placeholders, blank clips and textures, clips named as the scripts play them),
// and the button handlers that the inspector binds. Placeholder prefabs stand for each id that the
// style tables place (the kinds of trigger the scripts handle among them).
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class GamePlayScene
{
	public static void Register()
	{
		Host.Register("MyGamePlay", Build);
	}

	internal static GameObject Obj(string name, Transform parent, float x = 0, float y = 0, float z = 0)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.SetParent(parent, false);
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	static GameObject Off(GameObject go)
	{
		go.SetActive(false);
		return go;
	}

	static Text Label(string name, Transform parent, string text = "")
	{
		Text t = Obj(name, parent).AddComponent<Text>();
		t.text = text;
		return t;
	}

	static Button Btn(string name, Transform parent, params UnityAction[] onClick)
	{
		GameObject go = Obj(name, parent);
		go.AddComponent<Image>();
		Button b = go.AddComponent<Button>();
		foreach (UnityAction a in onClick) b.onClick.AddListener(a);
		return b;
	}

	static AnimationClip Clip(string name, float length, WrapMode mode = WrapMode.Loop)
	{
		return new AnimationClip { name = name, length = length, wrapMode = mode };
	}

	static Animation Anim(GameObject go, params AnimationClip[] clips)
	{
		Animation a = go.AddComponent<Animation>();
		foreach (AnimationClip c in clips) a.AddClip(c, c.name);
		return a;
	}

	static AudioSource Sound(string name, Transform parent, string clip)
	{
		AudioSource a = Obj(name, parent).AddComponent<AudioSource>();
		a.clip = new AudioClip { name = clip, length = 1 };
		return a;
	}

	static BoxCollider Box(GameObject go, Vector3 center, Vector3 size, bool trigger = true)
	{
		BoxCollider c = go.AddComponent<BoxCollider>();
		c.center = center;
		c.size = size;
		c.isTrigger = trigger;
		return c;
	}

	// A placeholder prefab: a trigger box standing on the track, tagged as the scripts read it.
	static GameObject Piece(string name, string tag, float width, float height, float depth)
	{
		GameObject p = Host.Prefab(name);
		p.tag = tag;
		Box(p, new Vector3(0, height / 2, 0), new Vector3(width, height, depth));
		return p;
	}

	// A trigger child of a prefab, at z along the run from the piece.
	static GameObject Child(GameObject p, string name, string tag, float z)
	{
		GameObject c = Obj(name, p.transform, 0, 0, z);
		c.tag = tag;
		Box(c, new Vector3(0, 1, 0), new Vector3(1.6f, 2, 1));
		return c;
	}

	// A hurdle and the trigger ahead of it that the auto jump (by the trigger's name) or the auto
	// swap reads.
	static GameObject Hurdle(string name, float height, string trigger, string tag)
	{
		GameObject p = Piece(name, "Herofall", 1.6f, height, 0.6f);
		Child(p, trigger, tag, tag == "swap" ? -6 : -3);
		return p;
	}

	static GameObject Coin(string name, int value)
	{
		GameObject p = Piece(name, "Coin", 1, 1.5f, 1);
		GameObject mesh = Obj("Coin", p.transform, 0, 1, 0);
		Anim(mesh, Clip("CoinAnimation", 1));
		mesh.AddComponent<ItemRotate>();
		coinScript cs = p.AddComponent<coinScript>();
		cs.Coin = mesh;
		cs.Effect = Off(Obj("Effect", p.transform));
		cs.points = Off(Obj("points", p.transform));
		cs.points.AddComponent<TextMesh>().text = "+" + value;
		p.AddComponent<Item>();
		return p;
	}

	static ItemAnimateCtrl.AnimationSet Set(AnimationClip clip)
	{
		return new ItemAnimateCtrl.AnimationSet { animation = clip };
	}

	// A hazard that ItemAnimateCtrl animates and Item moves: a Herofall trigger with idle, fall and
	// run clips, a renderer, a rigidbody held still until the animation lets it fall, and the
	// named dust child that ItemAnimateCtrl.Start looks for. It is as low as the medium hurdle, so a
	// jump clears it: the tables also lay movers in both side lanes at one place (style 25's tree
	// and stone).
	static GameObject Mover(string name, ItemAnimateCtrl.AnimType anim, ItemAnimateCtrl.MovType mov, string dust)
	{
		GameObject p = Piece(name, "Herofall", 1.6f, 0.9f, 1.2f);
		AnimationClip idle = Clip("idle", 1), fall = Clip("fall", 0.6f, WrapMode.Once), run = Clip("run", 0.8f);
		Anim(p, idle, fall, run);
		p.AddComponent<MeshRenderer>();
		p.AddComponent<Rigidbody>().isKinematic = true;
		p.GetComponent<Rigidbody>().useGravity = false;
		if (dust != null) Obj(dust, p.transform);
		ItemAnimateCtrl c = p.AddComponent<ItemAnimateCtrl>();
		c.animType = anim;
		c.movType = mov;
		c.transTime = 2;
		c.idle = c.idle2 = Set(idle);
		c.fall = c.dead = Set(fall);
		c.run1 = c.run2 = c.walk = c.fly = Set(run);
		if (anim == ItemAnimateCtrl.AnimType.fly2fall)
		{
			c.flyHeight = 6;
			c.fire = Obj("fire", p.transform);
			c.fire.SetActive(false);
		}
		p.AddComponent<Item>();
		return p;
	}

	static void Put(GameObject[] table, GameObject prefab, params int[] ids)
	{
		foreach (int id in ids) table[id] = prefab;
	}

	static void Build()
	{
		// The run's state and the level builder.
		GameObject manager = Obj("GameManager", null);
		manager.AddComponent<GameAttribute>();
		manager.AddComponent<GameController>().posStart = new Vector3(-2.1f, 0, -100);
		manager.AddComponent<GameScreen>();
		manager.AddComponent<main>();
		Obj("AdMobPluginInterstitial", null).AddComponent<AdMobPluginInterstitial>();
		Obj("AdmobPluginVideo", null).AddComponent<AdmobPluginVideo>();

		// The main camera, with the basket the coins fly to.
		GameObject cam = Obj("Main Camera", null, -2.1f, 3, -105);
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		cam.AddComponent<CameraFollow>();
		GameObject basket = Obj("basket", cam.transform, -1.5f, 1, 3);
		Obj("basketEffect", basket.transform);

		// The hero.
		GameObject hero = Obj("Hero", null, -2.1f, 0, -100);
		hero.AddComponent<CharacterController>();
		GameObject magnet = Obj("magnet", hero.transform);
		Box(magnet, new Vector3(0, 1, 3), new Vector3(10, 3, 10));
		magnet.AddComponent<Rigidbody>().isKinematic = true;
		magnet.AddComponent<Magnet>();
		Controller ctl = hero.AddComponent<Controller>();
		ctl.keyInput = true;
		ctl.touchInput = true;
		ctl.gravity = 20;
		ctl.jumpValue = 8;
		ctl.magnet = magnet;
		ctl.effectHit = Host.Prefab("effectHit");
		ctl.effectCoin = Host.Prefab("effectCoin");
		GameObject boy = Obj("HeroBoy", hero.transform);
		AnimationClip jump1 = Clip("Jump1", 0.8f, WrapMode.Once), jump2 = Clip("Jump2", 0.8f, WrapMode.Once);
		AnimationClip[] clips = { Clip("Run", 0.7f), jump1, jump2, Clip("Death", 1, WrapMode.Once), Clip("Win", 1), Clip("Idle", 2), Clip("DeathIdle", 1) };
		Anim(boy, clips);
		animationControll ac = boy.AddComponent<animationControll>();
		ac.run = new animationControll.AnimationSet { animation = clips[0] };
		ac.jump1 = new animationControll.AnimationSet { animation = jump1 };
		ac.jump2 = new animationControll.AnimationSet { animation = jump2 };
		ac.dead1 = new animationControll.AnimationSet { animation = clips[3] };
		ac.win = new animationControll.AnimationSet { animation = clips[4] };
		ac.idle = new animationControll.AnimationSet { animation = clips[5] };
		ac.deathIdle = new animationControll.AnimationSet { animation = clips[6] };
		foreach (string p in new[] { "sheildParticles", "JSparticles", "flyparticles" })
			Obj(p, hero.transform).AddComponent<ParticleSystem>();
		GameObject tutorial = Obj("tutorial", hero.transform);
		Box(tutorial, new Vector3(0, 1, 0.5f), new Vector3(1, 2, 1));
		tutorial.AddComponent<Rigidbody>().isKinematic = true;
		tutorial.AddComponent<newTutorial>();
		Obj("smallbox", null);
		Obj("dustbin", null);

		// In-world boards and the flight pick-up that GameControl and LeaderBoardControll place.
		GameObject board = Obj("board", null, 0, 3, 0);
		GameObject boardText = Obj("boardText", board.transform);
		GameObject powerUps = Obj("powerUps", null, 0, 0, 0);
		powerUps.tag = "powerUp";
		Box(powerUps, new Vector3(0, 1, 0), new Vector3(7, 2, 1));

		// The HUD and screens.
		GameObject canvas = Obj("Canvas", null);
		canvas.AddComponent<CanvasScaler>();
		GameControl gc = canvas.AddComponent<GameControl>();
		Transform ui = canvas.transform;
		gc.board = board;
		gc.txtmesh = boardText.AddComponent<TextMesh>();
		gc.powerUps = powerUps;
		gc.bestTarget = Off(Obj("bestTarget", ui));
		gc.load = Obj("load", ui);
		gc.BoxCound = Label("Coins", ui, "0");
		gc.Distance = Label("Distance", ui);
		gc.curLevel = Label("Level", ui);
		gc.totCoin = Label("TotalCoins", ui);
		gc.CrownCnt = Label("Crowns", ui);
		Btn("Play", ui);
		gc.Pause = Btn("Pause", ui);
		gc.Pause.interactable = false;
		Btn("jumpButton", ui, ctl.jumpButControll);
		gc.swapBut = Btn("swapBut1", ui).gameObject;
		Label("boostCntText", Obj("boostCnt", ui).transform);
		gc.powerUpBut = Obj("Power Buttons", ui);
		gc.Shield = Btn("Shield", gc.powerUpBut.transform);
		gc.Nutro = Btn("Nutro", gc.powerUpBut.transform);
		gc.Slow = Btn("Slow", gc.powerUpBut.transform);
		gc.shieldPowCount = Label("shieldCount", gc.Shield.transform);
		gc.NutroCount = Label("nutroCount", gc.Nutro.transform);
		gc.SlowPowCount = Label("slowCount", gc.Slow.transform);
		gc.showLevelFinish = Off(Obj("showLevelFinish", ui));
		gc.rewardText = Label("rewardText", gc.showLevelFinish.transform);

		gc.PauseScreen = Off(Obj("PauseScreen", ui));
		gc.musicToggle = Obj("musicToggle", gc.PauseScreen.transform).AddComponent<Toggle>();
		Btn("PauseRestart", gc.PauseScreen.transform, gc.RestartFunc);
		// Resume hides the screen and sends ResumeFunc (private, so bound as GameObject.SendMessage).
		Btn("Resume", gc.PauseScreen.transform, () => gc.PauseScreen.SetActive(false), () => canvas.SendMessage("ResumeFunc"));

		gc.GameoverScreen = Off(Obj("GameoverScreen", ui));
		Transform over = gc.GameoverScreen.transform;
		gc.CurCoins = Label("CurCoins", over);
		gc.Total = Label("Total", over);
		gc.CurDist = Label("CurDist", over);
		gc.Best = Label("Best", over);
		Btn("Restart", over, gc.RestartFunc);
		Btn("Share", over, gc.shareIntent, () => gc.setCrowns(3));
		Btn("Like", over, gc.likeMe, () => gc.setCrowns(2));
		Btn("Leaderboard", over, gc.LbClick, () => gc.setCrowns(5));
		Btn("MoreGames", over, gc.moreGame);
		Btn("Quit", over, gc.GameQuit);

		gc.ReviveScreen = Off(Obj("ReviveScreen", ui));
		gc.Revive = Btn("Revive", gc.ReviveScreen.transform);
		gc.reviveSlide = Obj("reviveSlider", gc.ReviveScreen.transform).AddComponent<Slider>();
		// The alert for too few crowns: Yes to buy, or close to the game-over screen.
		gc.Alert = Off(Obj("Alert", ui));
		Label("alertText", gc.Alert.transform, "Not enough crowns");
		gc.Yes = Btn("Yes", gc.Alert.transform);
		gc.ReviveCloseButton = Btn("ReviveClose", gc.Alert.transform);
		gc.LbAlert = Off(Obj("LbAlert", ui));

		// Music and effects (after GameControl, whose Start saves the sound flag of a new player).
		SoundManager sm = Obj("SoundManager", null).AddComponent<SoundManager>();
		sm.grandIntro = Sound("grandIntro", sm.transform, "GrandIntro");
		sm.bgmSound = Sound("bgmSound", sm.transform, "GameMusic");
		sm.bgmSound.loop = true;
		sm.grandIntro.gameObject.AddComponent<soundMUte>();
		sm.bgmSound.gameObject.AddComponent<soundMUte>();
		sm.effects = new[] { Sound("coinSound", sm.transform, "GetCoin"), Sound("hitSound", sm.transform, "HitOBJ"), Sound("stoneSound", sm.transform, "stonefall") };

		// The power-up shop: auto jump, shield, auto swap, crowns.
		PowerUpManager pm = Obj("PowerUpPanel", ui).AddComponent<PowerUpManager>();
		string[] kinds = { "autoJump", "shield", "autoSwap", "crown" };
		pm.but = new Button[4];
		pm.ban = new GameObject[4];
		pm.tex = new Text[4];
		for (int i = 0; i < 4; i++)
		{
			pm.but[i] = Btn(kinds[i], pm.transform);
			pm.tex[i] = Label(kinds[i] + "Count", pm.but[i].transform, "0");
			pm.ban[i] = Off(Obj(kinds[i] + "Hint", pm.transform));
		}
		pm.banner = Obj("banner", pm.transform);
		Label("bannerText", pm.banner.transform);

		missions ms = Obj("Missions", ui).AddComponent<missions>();
		ms.missionNot = Off(Obj("missionNotification", ui));
		ms.missionNot.AddComponent<NotfDisable>();
		Obj("missionPanel", ms.missionNot.transform).AddComponent<Animator>();
		ms.missionText = Label("missionText", ms.missionNot.transform);
		ms.DisplayMission = Label("missionProgress", ui);

		Btn("tutButton", ui);
		Obj("swapImages", ui);
		Label("jumpHint", Obj("jumpImages", ui).transform);

		// Leaderboard rows met during the run.
		LeaderBoardControll lb = Obj("LeaderBoard", null).AddComponent<LeaderBoardControll>();
		lb.gameScreen = true;
		lb.UserNameText = new Text[0];
		lb.UserScoreText = new Text[0];
		lb.userProfileTexture = new RawImage[0];
		lb.board = new GameObject[6];
		lb.BoardProfileTexture = new Material[6];
		for (int i = 0; i < 6; i++)
		{
			lb.board[i] = Obj("lbBoard" + i, null, 0, 3, 0);
			lb.BoardProfileTexture[i] = lb.board[i].AddComponent<MeshRenderer>().material;
		}
		lb.board2D = Off(Obj("lbBoard2D", ui));
		lb.BoardProfileTexture2D = lb.board2D.AddComponent<RawImage>();
		lb.BoardNameText = Label("lbBoardName", lb.board2D.transform);
		GameObject me = Off(Obj("lbMe", ui));
		lb.MyNameText = Label("myName", me.transform);
		lb.MyScoreText = Label("myScore", me.transform);
		lb.MyRankText = Label("myRank", me.transform);
		lb.MyProfileTexture = me.AddComponent<RawImage>();
		lb.Alert = gc.LbAlert;

		// Scenery.
		scrollBg sb = Obj("clouds", null).AddComponent<scrollBg>();
		sb.cube1 = Obj("cloudStrip1", sb.transform, 0, 40, 0);
		sb.cube2 = Obj("cloudStrip2", sb.transform, 0, 40, 350);
		sb.Height = 350;
		randomParticles rp = Obj("particles", null).AddComponent<randomParticles>();
		rp.particles = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			rp.particles[i] = Obj(new[] { "birds", "leaves", "butterflies" }[i], rp.transform);
			rp.particles[i].AddComponent<ParticleSystem>();
		}
		Obj("windmill", null, 30, 0, 0).AddComponent<rotation>();
		Rotator sun = Obj("sunRays", null, 0, 60, 200).AddComponent<Rotator>();
		sun.curve = new AnimationCurve(new Keyframe(0, 1), new Keyframe(10, 1));
		sun.speed = 0.5f;

		// The level builder and its placeholder prefabs, by the ids that the style tables place.
		BgWorld world = Obj("BgWorld", null).AddComponent<BgWorld>();
		world.gameObject.AddComponent<GameStyles>();
		world.gameObject.AddComponent<BgStyles>();
		world.player = hero;
		GameObject[] h = world.hurdlePrefabs = new GameObject[68];
		Put(h, Host.Prefab("track"), 0, GameStyles.EMPTYHDL, 64, 65, 66);
		// The tables lay hurdles 16 to 25 in pairs across the two side lanes, so the tall hur3, which
		// can only be swapped around, stands for 18 alone: no place holds it in both lanes.
		Put(h, Hurdle("hur1", 0.4f, "small", "jump"), 16, 19, 20, 21, 24);
		Put(h, Hurdle("hur2", 0.9f, "medium", "jump"), 17, 25);
		Put(h, Hurdle("hur4", 1.3f, "big", "jump"), 22, 23);
		Put(h, Hurdle("hur3", 3, "swap", "swap"), 18);
		Put(h, Mover("tree", ItemAnimateCtrl.AnimType.idle2fall, ItemAnimateCtrl.MovType.Null, "treeDust"), 26);
		Put(h, Mover("stone", ItemAnimateCtrl.AnimType.fly2fall, ItemAnimateCtrl.MovType.Null, "stoneDust"), 27);
		Put(h, Mover("rock", ItemAnimateCtrl.AnimType.idle2disapear, ItemAnimateCtrl.MovType.Null, null), 28);
		Put(h, Mover("rabbit", ItemAnimateCtrl.AnimType.run1, ItemAnimateCtrl.MovType.leftRight, null), 29);
		Put(h, Mover("deer", ItemAnimateCtrl.AnimType.run1, ItemAnimateCtrl.MovType.fwdSlowSpeed, null), 30);
		Put(h, Mover("rhino", ItemAnimateCtrl.AnimType.run2, ItemAnimateCtrl.MovType.fwdMedSpeed, null), 31);
		GameObject item = Piece("magnetItem", "Item", 1, 1.5f, 1);
		item.AddComponent<Item>();
		Put(h, item, 32, 33);
		Put(h, Coin("smallCoin", 10), 34, 44, 46, 48, 54, 55, 56, 57, 58);
		Put(h, Coin("mediumCoin", 20), 35, 45, 47, 49, 59, 60, 61, 62, 63);
		Put(h, Coin("bigCoin", 30), 37, 38, 39, 40, 41);
		string[] food = { "RabbitFood", "DeerFood", "RhinoFood" };
		int[][] foodIds = { new[] { 42, 50 }, new[] { 43, 51 }, new[] { 52, 53 } };
		for (int i = 0; i < 3; i++)
		{
			GameObject f = Piece(food[i], food[i], 1, 1, 1);
			f.AddComponent<Item>();
			Put(h, f, foodIds[i]);
		}
		// The turn's box lies 3.5 before the piece, so that the curve ends on the lanes that
		// Controller lays through the piece's own place.
		GameObject turn = Host.Prefab("turnRight");
		turn.tag = "wallRight";
		Box(turn, new Vector3(0, 1, -3.5f), new Vector3(6, 2, 1));
		turn.AddComponent<TurnItem>().turnTypeItem = TurnType.RtTurn;
		Put(h, turn, 67);
		GameObject[] bg = world.bgPrefabs = new GameObject[9];
		Put(bg, Host.Prefab("ground"), 2);
		Put(bg, Host.Prefab("treeLine"), 3, 7);
		Put(bg, Host.Prefab("hill"), 4, 8);
	}
}
