using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The menu scenes and the way from the first scene to the game, through the host's builders.
public class MenuTests : SceneTest
{
	static Vector2 At(string name) { return ((RectTransform)Find(name).transform).anchoredPosition; }
	static void AssertAt(float x, float y, string name)
	{
		Vector2 p = At(name);
		Assert.Equal(x, p.x, 1);
		Assert.Equal(y, p.y, 1);
	}

	// timeManager counts sec x 60 frames (sec 2) twice: the icon replaces the logo, then Loading shows and MainScreen opens.
	[Fact]
	public void SplashShowsTheIconThenLoadsTheMainScreen()
	{
		Host.Load(Program.FirstScene);
		Host.Frames(120);
		Assert.NotNull(Find("logo"));
		Host.Frames(1);
		Assert.Null(Find("logo"));
		Assert.NotNull(Find("icon"));
		Host.Frames(120);
		Assert.Null(Find("Loading"));
		Host.Frames(1);
		Assert.NotNull(Find("Loading"));
		Assert.Equal(1f, PlayerPrefs.GetFloat("Volume"));
		Host.Frames(1);
		Assert.Equal("MainScreen", Host.scene);
	}

	// logoTime saves the new player's tutorial flag, shows the menu after 3 s, follows its
	// toggle, and holds the game scene until the play-now button.
	[Fact]
	public void MainScreenShowsTheMenuAndOpensTheHeldGameScene()
	{
		Host.Load("MainScreen");
		Host.Frames(1);
		Assert.Equal("true", gameDb.getTut());
		Assert.True(Find("Canvas").GetComponent<logoTime>().tog.isOn);
		Host.Frames(179);
		Assert.NotNull(Find("logoScreen"));
		Host.Frames(1);
		Assert.Null(Find("logoScreen"));
		Assert.NotNull(Find("menuScreen"));
		Run("toggle Tutorial off\nframes 1");
		Assert.Equal("false", gameDb.getTut());
		Run("toggle Tutorial on\nframes 1\nseconds 5");
		Assert.Equal("true", gameDb.getTut());
		Assert.Equal("MainScreen", Host.scene);
		Run("click playButton");
		Assert.Equal("Loading...", TextOf("Loading"));
		Host.Frames(1);
		Assert.Equal("MyGamePlay", Host.scene);
	}

	// Play slides in; each drawer slides out with its ease and sends Play away, a second click
	// brings both back, one drawer closes the others; Play, links, Exit and Escape.
	[Fact]
	public void MenuDrawersSlideAndButtonsLeave()
	{
		Host.Load("MainScreen");
		Host.Seconds(3.6f);
		AssertAt(0, -120, "Play");
		Run("click Info\nframes 15");
		AssertAt(-225, 0, "Info");
		Host.Seconds(1);
		AssertAt(0, 0, "Info");
		AssertAt(0, -500, "Play");
		Run("click Settings\nseconds 1");
		AssertAt(-900, 0, "Info");
		AssertAt(340, 150, "Settings");
		AssertAt(0, -500, "Play");
		Run("click Settings\nseconds 1");
		AssertAt(900, 150, "Settings");
		AssertAt(0, -120, "Play");
		Run("click MoreGame1");
		Assert.Contains("Device: open URL https://play.google.com/store/apps/developer?id=SampleStudio&hl=en", log.ToString());
		Run("click Play\nframes 1");
		Assert.Equal("LevelScene", Host.scene);
		foreach (string quit in new[] { "click Exit", "key Escape" })
		{
			Host.Reset();
			Host.Load("MainScreen");
			Host.Seconds(3.1f);
			Run(quit);
			Assert.True(Host.quit);
		}
	}

	// EventControl saves the tutorial toggle each frame; Back and Escape reopen the level
	// screen, Next stores the game scene and opens LoadScene, whose BoostNext (loadScene) opens "loading".
	[Fact]
	public void LevelScreenSavesTheToggleAndLeadsToLoading()
	{
		Host.Load("LevelScene");
		Host.Frames(1);
		Assert.Equal("true", GameData.LoadTutorial());
		Run("toggle Tutorial off\nframes 1");
		Assert.Equal("false", GameData.LoadTutorial());
		Run("toggle Tutorial on\nframes 1");
		Assert.Equal("true", GameData.LoadTutorial());
		foreach (string back in new[] { "click Back", "key Escape" })
		{
			GameObject before = Find("Canvas");
			Run(back + "\nframes 1");
			Assert.True(before == null);
			Assert.Equal("LevelScene", Host.scene);
		}
		Run("click Next\nframes 1");
		Assert.Equal("MyGamePlay", gameDb.GetLoadScene());
		Assert.Equal("LoadScene", Host.scene);
		Run("click BoostNext\nframes 1");
		Assert.Equal("loading", Host.scene);
	}

	// The loading screen shows the first mission and the title, then opens the stored scene
	// after waitTime (3 s); the name is read before the wait.
	[Fact]
	public void LoadingShowsTheMissionThenOpensTheStoredScene()
	{
		gameDb.SetLoadScene("LevelScene");
		Host.Load("loading");
		Host.Frames(1);
		Assert.Equal("Level 1: Run 500 m", TextOf("Mission"));
		Assert.Equal("Level 1: Run 500 m", TextOf("Tip"));
		Assert.Equal("Rope Run", TextOf("Title"));
		gameDb.SetLoadScene("MainScreen");
		Host.Seconds(3);
		Assert.Equal("loading", Host.scene);
		Host.Frames(1);
		Assert.Equal("LevelScene", Host.scene);
	}

	// From level 11 the second character shows; a left swipe brings the next in and the
	// current out, not past the last; a right swipe the previous.
	[Fact]
	public void CharacterInfoSlidesWithSwipes()
	{
		PlayerPrefs.SetString("Level11", "true");
		Host.Load("MainScreen");
		Host.Seconds(3.1f);
		AssertAt(-1000, 40, "Character1");
		AssertAt(0, 40, "Character2");
		AssertAt(-1000, 40, "Character3");
		Run("swipe 800 300 500 300\nseconds 1");
		AssertAt(0, 40, "Character3");
		AssertAt(-806.2f, 40, "Character2");
		Run("swipe 800 300 500 300\nseconds 1");
		AssertAt(0, 40, "Character3");
		Run("swipe 500 300 800 300\nseconds 1");
		AssertAt(0, 40, "Character2");
		AssertAt(806.2f, 40, "Character3");
	}

	// MoreGamesControl shows only its first entry; loadImageUrl downloads the logo (served
	// here) and sets it as the entry's sprite.
	[Fact]
	public void MoreGamesShowsItsFirstEntryWithTheDownloadedLogo()
	{
		Host.Load("MainScreen");
		Host.Seconds(3.1f);
		Assert.NotNull(Find("MoreGame1"));
		Assert.Null(Find("MoreGame2"));
		Assert.Equal(logo, Find("MoreGame1").GetComponent<Image>().sprite.texture.data);
	}

	// The store panel of the level screen reads the item to buy; Play reopens the level screen
	// and Home the main screen.
	[Fact]
	public void StoreReadsTheItemAndLeavesByHomeOrPlay()
	{
		PlayerPrefs.SetString("BuyItem", "coins_10000");
		Host.Load("LevelScene");
		Host.Frames(1);
		var store = Find("Store").GetComponent<WP_InAppControl>();
		Assert.Equal("coins_10000", Private<string>(store, "buyItem"));
		Run("click Play\nframes 1");
		Assert.True(store == null);
		Assert.Equal("LevelScene", Host.scene);
		Run("click Home\nframes 1");
		Assert.Equal("MainScreen", Host.scene);
	}

	// From the first scene to the game by a player's clicks; the hero waits for Play, then runs.
	[Fact]
	public void TheWholeWayFromSplashToTheGame()
	{
		Host.Load(Program.FirstScene);
		Run("frames 243\nseconds 3.5\nclick Play\nframes 1\nclick Next\nframes 1\nclick BoostNext\nframes 1\nseconds 3\nframes 2");
		Assert.Equal("MyGamePlay", Host.scene);
		Controller hero = Find("Hero").GetComponent<Controller>();
		Assert.False(hero.isPlaying);
		Run("click Play\nseconds 1");
		Assert.True(hero.isPlaying);
	}

	// The first character follows the furthest level: 21 and up the third, 10 (below 11) the first;
	// no swipe moves past the first, and an upward swipe moves nothing.
	[Theory]
	[InlineData("Level21", "Character3", "Character1")]
	[InlineData("Level10", "Character1", "Character2")]
	public void FirstCharacterFollowsTheFurthestLevel(string level, string shown, string hidden)
	{
		PlayerPrefs.SetString(level, "true");
		Host.Load("MainScreen");
		Host.Seconds(3.1f);
		AssertAt(0, 40, shown);
		AssertAt(-1000, 40, hidden);
		Run("swipe 500 300 510 500\nseconds 1");
		Assert.Contains("Up", log.ToString());
		AssertAt(0, 40, shown);
		if (shown != "Character1") return;
		Run("swipe 500 300 800 300\nseconds 1");
		AssertAt(0, 40, "Character1");
		AssertAt(-1000, 40, "Character2");
	}

	// A saved "false" starts both tutorial toggles off, and nothing turns the flags back.
	[Fact]
	public void SavedFalseStartsTheTutorialTogglesOff()
	{
		gameDb.setTut("false");
		GameData.SaveTutorial("false");
		Host.Load("MainScreen");
		Host.Frames(2);
		Assert.False(Find("Canvas").GetComponent<logoTime>().tog.isOn);
		Assert.Equal("false", gameDb.getTut());
		Host.Load("LevelScene");
		Host.Frames(2);
		Assert.False(Find("Tutorial").GetComponent<Toggle>().isOn);
		Assert.Equal("false", GameData.LoadTutorial());
	}
}
