// The menu scenes and the scenes between them and the game, built as Unity would load them: the
// objects their scripts find or are handed (placeholders, blank art) and the buttons the inspector binds.
using UnityEngine;
using UnityEngine.UI;

public static class MenuScenes
{
	public static void Register()
	{
		Host.Register("Splash", Splash);
		Host.Register("MainScreen", MainScreen);
		Host.Register("LevelScene", LevelScene);
		Host.Register("LoadScene", LoadScene);
		Host.Register("loading", Loading);
	}

	static GameObject Ui(string name, Transform parent, float x = 0, float y = 0)
	{
		var go = new GameObject(name);
		go.transform.SetParent(parent, false);
		go.AddComponent<RectTransform>().anchoredPosition = new Vector2(x, y);
		return go;
	}
	static Image Img(string name, Transform parent, float x = 0, float y = 0) { return Ui(name, parent, x, y).AddComponent<Image>(); }
	static Text Txt(string name, Transform parent, string text = "")
	{
		var t = Ui(name, parent).AddComponent<Text>();
		t.text = text;
		return t;
	}
	static Button Btn(string name, Transform parent, float x = 0, float y = 0) { return Img(name, parent, x, y).gameObject.AddComponent<Button>(); }
	static GameObject Off(Component c) { c.gameObject.SetActive(false); return c.gameObject; }

	// A button that UIAnimation slides from where it is placed to `to` and back, each way with its ease.
	static Button Slide(string name, Transform parent, float x, float y, float toX, float toY, UIAnimation.animationType ease, UIAnimation.animationType back)
	{
		Button b = Btn(name, parent, x, y);
		var a = b.gameObject.AddComponent<UIAnimation>();
		a.pos = new Vector2(toX, toY);
		a.speed = 0.5f;
		a.animationIn = ease;
		a.animationReverse = back;
		return b;
	}

	// The first scene: the logo, then the icon, then Loading and MainScreen.
	static void Splash()
	{
		Transform canvas = Ui("Canvas", null).transform;
		var time = canvas.gameObject.AddComponent<timeManager>();
		time.sec = 2;
		time.logo = Img("logo", canvas).gameObject;
		time.icon = Off(Img("icon", canvas));
		time.Loading = Off(Txt("Loading", canvas, "Loading..."));
	}

	// The logo, then the menu: Play, Exit, the play-now button that opens the held game scene, and
	// buttonScript's three drawers: Info (the characters), Settings (the tutorial toggle) and Connect
	// (the leaderboard and more games).
	static void MainScreen()
	{
		new GameObject("Analytics").AddComponent<main>();
		Transform canvas = Ui("Canvas", null).transform;
		var logo = canvas.gameObject.AddComponent<logoTime>();
		logo.logoScreen = Img("logoScreen", canvas).gameObject;
		Transform menu = Ui("menuScreen", canvas).transform;
		logo.menuScreen = menu.gameObject;
		var buttons = menu.gameObject.AddComponent<buttonScript>();
		buttons.Playbut = Slide("Play", menu, 0, -500, 0, -120, UIAnimation.animationType.easeOutBack, UIAnimation.animationType.easeInBack);
		buttons.Playbut.GetComponent<UIAnimation>().MoveStart = true;
		buttons.exit = Btn("Exit", menu, 560, 300);
		Button playNow = Btn("playButton", menu, 0, -250);
		playNow.onClick.AddListener(logo.switchMainScreen);
		logo.playButton = playNow.gameObject;
		logo.Text1 = Off(Txt("Loading", menu, "Loading..."));
		Button info = Slide("Info", menu, -900, 0, 0, 0, UIAnimation.animationType.easeOutQuad, UIAnimation.animationType.easeInQuad);
		Button set = Slide("Settings", menu, 900, 150, 340, 150, UIAnimation.animationType.easeOutCubic, UIAnimation.animationType.easeInCubic);
		Button con = Slide("Connect", menu, 900, -150, 340, -150, UIAnimation.animationType.easeOutSine, UIAnimation.animationType.easeInSine);
		foreach (Button d in new[] { info, set, con }) d.GetComponent<UIAnimation>().x = true;
		buttons.drawerBut = new[] { info, set, con };

		var slide = info.gameObject.AddComponent<infoSlide>();
		slide.speed = 0.5f;
		slide.character = new[] { Img("Character1", info.transform, 0, 40), Img("Character2", info.transform, 0, 40), Img("Character3", info.transform, 0, 40) };

		logo.tog = Ui("Tutorial", set.transform).AddComponent<Toggle>();

		var lb = Ui("Leaderboard", con.transform).AddComponent<LeaderBoardControll>();
		lb.UserNameText = new Text[5];
		lb.UserScoreText = new Text[5];
		lb.userProfileTexture = new RawImage[5];
		for (int i = 0; i < 5; i++)
		{
			lb.UserNameText[i] = Txt("Name" + (i + 1), lb.transform);
			lb.UserScoreText[i] = Txt("Score" + (i + 1), lb.transform);
			lb.userProfileTexture[i] = Ui("Picture" + (i + 1), lb.transform).AddComponent<RawImage>();
		}
		lb.MyNameText = Txt("MyName", lb.transform);
		lb.MyScoreText = Txt("MyScore", lb.transform);
		lb.MyRankText = Txt("MyRank", lb.transform);
		lb.MyProfileTexture = Ui("MyPicture", lb.transform).AddComponent<RawImage>();
		lb.board = new GameObject[0];
		lb.BoardProfileTexture = new Material[0];
		lb.Alert = Txt("Alert", lb.transform, "Sign in to see the leaderboard").gameObject;

		var more = Ui("MoreGames", con.transform).AddComponent<MoreGamesControl>();
		more.List = new GameObject[2];
		for (int i = 0; i < 2; i++)
		{
			Button game = Btn("MoreGame" + (i + 1), more.transform);
			game.onClick.AddListener(() => buttons.clickUrl("https://play.google.com/store/apps/developer?id=SampleStudio&hl=en"));
			more.List[i] = Off(game);
		}
		more.List[0].AddComponent<loadImageUrl>();
		Off(menu);
	}

	// The level screen (the tutorial toggle, Back and Next) and the store panel: Home, Play and a buy
	// button for each product that inappControll handles.
	static void LevelScene()
	{
		Transform canvas = Ui("Canvas", null).transform;
		var events = canvas.gameObject.AddComponent<EventControl>();
		events.Back = Btn("Back", canvas, -500, -300);
		events.Next = Btn("Next", canvas, 500, -300);
		events.TutorialBut = Ui("Tutorial", canvas).AddComponent<Toggle>();

		Transform store = Img("Store", canvas, 0, 200).transform;
		var shop = store.gameObject.AddComponent<WP_InAppControl>();
		store.gameObject.AddComponent<inappControll>();
		shop.Home = Btn("Home", store, -200, 0);
		shop.Play = Btn("Play", store, 200, 0);
		foreach (string sku in new[] { "coins_5000", "coins_10000", "coins_30000", "coins_50000", "ad_free" })
			Btn(sku, store).onClick.AddListener(() => inappControll.purchase(sku));
	}

	// The boost instructions, whose next button opens "loading".
	static void LoadScene()
	{
		Transform canvas = Ui("Canvas", null).transform;
		canvas.gameObject.AddComponent<loadScene>().BoostNext = Btn("BoostNext", canvas, 500, -300);
	}

	// The loading screen: the mission and a tip while the stored scene waits to open.
	static void Loading()
	{
		Transform canvas = Ui("Canvas", null).transform;
		var after = canvas.gameObject.AddComponent<LoadSceneAfter>();
		after.waitTime = 3;
		after.msg = Txt("Mission", canvas);
		Txt("Tip", canvas).gameObject.AddComponent<LoadingTips>().txt = Txt("Title", canvas);
	}
}
