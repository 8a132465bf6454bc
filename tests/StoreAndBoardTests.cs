using System;
using System.IO;
using System.Text.RegularExpressions;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The leaderboard (on the Play Games stand-in, with a board file written here), the store (nothing
// is paid unless a test marks it), ads, crowns, sharing, links and analytics, through the host's
// builders. Only Asha's profile (id a) is served here, so the other rows' requests fail (404).
public class StoreAndBoardTests : GameSceneTest, IDisposable
{
	readonly string boardFile = Path.GetTempFileName();

	public StoreAndBoardTests()
	{
		File.WriteAllLines(boardFile, new[] { "a,Asha,14", "player,Me,13", "b,Ravi,12", "c,Meena,10", "d,Kiran,8", "e,Lata,6", "f,Dev,4" });
		Fresh(boardFile, "Me");
	}

	void IDisposable.Dispose()
	{
		Fresh(null, null);
		File.Delete(boardFile);
		Dispose();
	}

	// As a new run of the program: a sign-in service reading these settings, not signed in, and a store not loaded.
	static void Fresh(string board, string player)
	{
		Environment.SetEnvironmentVariable("PLAYGAMES_BOARD_FILE", board);
		Environment.SetEnvironmentVariable("PLAYGAMES_PLAYER_NAME", player);
		PlayGamesPlatform.failSignIn = PlayGamesPlatform.failReport = false;
		PlayGamesPlatform.Reload();
		Social.Active = PlayGamesPlatform.Instance;
		AndroidInAppPurchaseManager.instance = new AndroidInAppPurchaseManager();
		AndroidInAppPurchaseManager.listersAdded = false;
	}

	int Count(string text) { return Regex.Matches(log.ToString(), Regex.Escape(text)).Count; }

	// A hurdle of the builder's table 3 ahead: the hero falls; the revive offer runs out: game over.
	static void GameOver()
	{
		Vector3 at = Controller.instace.transform.position;
		UnityEngine.Object.Instantiate(BgWorld.instance.hurdlePrefabs[16], new Vector3(at.x, 0, at.z + 3), Quaternion.identity);
		Host.Seconds(3);
	}

	// With the menu, LeaderBoardControll signs in and loads the board: the rows' names and
	// scores, the player's name, score and rank; a row's picture is the one its profile JSON names,
	// and each other row's failed profile request is logged.
	[Fact]
	public void MainScreenLeaderboardShowsTheRowsAndThePlayer()
	{
		Host.Load("MainScreen");
		Host.Seconds(3.1f);
		string[] rows = { "Asha 14", "Me 13", "Ravi 12", "Meena 10", "Kiran 8" };
		for (int i = 1; i <= 5; i++) Assert.Equal(rows[i - 1], TextOf("Name" + i) + " " + TextOf("Score" + i));
		Assert.Equal("Me 13 2", TextOf("MyName") + " " + TextOf("MyScore") + " " + TextOf("MyRank"));
		Assert.Equal(4, Count("ERROR: "));
		Assert.Equal(ashaPicture, ((Texture2D)Find("Picture1").GetComponent<RawImage>().texture).data);
		Assert.Null(Find("Picture2").GetComponent<RawImage>().texture);
		Assert.Null(Find("Alert"));
	}

	// Each whole metre equal to a score brings the next board (1..5, 0, 1) 50 ahead of the
	// hero with that player's name, once per metre; a failed picture request is logged.
	[Fact]
	public void InRunBoardsShowEachPlayerReached()
	{
		Begin();
		string[] names = { "Dev", "Lata", "Kiran", "Meena", "Ravi", "Me", "Asha" };
		int[] scores = { 4, 6, 8, 10, 12, 13, 14 };
		for (int k = 0; k < 7; k++)
		{
			while ((int)GameAttribute.gameAttribute.distance < scores[k]) Host.Frames(1);
			GameObject board = Find("lbBoard" + (k + 1) % 6);
			Assert.InRange(board.transform.position.z - Controller.instace.heroCurZ, 49.5f, 50.5f);
			Assert.Equal("You Reached " + names[k], LeaderBoardControll.instance.BoardNameText.text);
			if (k > 0) continue;
			while ((int)GameAttribute.gameAttribute.distance == 4) Host.Frames(1);
			Assert.Null(Find("lbBoard2"));
		}
		Host.Frames(1);
		Assert.Equal(6, Count("ERROR: "));
	}

	// Signed in, the Leaderboard button posts the saved best and shows the board; when the
	// post fails, LbAlert shows instead.
	[Fact]
	public void LeaderboardButtonPostsTheBestAndShowsTheBoard()
	{
		GameData.SaveDistance(25);
		Begin();
		GameOver();
		Run("click Leaderboard");
		Assert.Contains("Leaderboard YOUR_LEADERBOARD_ID:\n1. Me 25\n2. Asha 14\n", log.ToString());
		Assert.Null(Find("LbAlert"));
		PlayGamesPlatform.failReport = true;
		Run("click Leaderboard");
		Assert.NotNull(Find("LbAlert"));
		Assert.Equal(1, Count("Leaderboard YOUR_LEADERBOARD_ID:"));
	}

	// A failed sign-in shows the alert (main screen and game); the Leaderboard button, not signed
	// in, signs in again: a second failure toggles the alert off, a success signs in without posting.
	[Fact]
	public void FailedSignInShowsTheAlertAndTheLeaderboardButtonSignsIn()
	{
		PlayGamesPlatform.failSignIn = true;
		Host.Load("MainScreen");
		Host.Seconds(3.1f);
		Assert.NotNull(Find("Alert"));
		Assert.Equal("", TextOf("Name1"));
		gameDb.setTut("false"); // the main screen turned the tutorial on; the run goes without it
		Begin();
		Assert.NotNull(Find("LbAlert"));
		GameOver();
		Run("click Leaderboard");
		Assert.Null(Find("LbAlert"));
		PlayGamesPlatform.failSignIn = false;
		Run("click Leaderboard");
		Assert.True(Social.localUser.authenticated);
		Assert.DoesNotContain("Leaderboard YOUR_LEADERBOARD_ID", log.ToString());
	}

	// The store loads at Start (products, billing set-up); a buy button answers Purchase
	// Failed with the stand-in's reason; a SKU the test marks paid is bought, consumed and credited.
	[Fact]
	public void StoreLoadsAndOnlyAPaidPurchaseIsCredited()
	{
		Host.Load("LevelScene");
		Host.Frames(1);
		Assert.Contains("Loaded product: tokens_1000\nConnection Responce: 0 Billing set up", log.ToString());
		Run("click coins_5000");
		Assert.Contains("Dialog Purchase Failed: 1 Not paid: coins_5000", log.ToString());
		Assert.Equal(0, gameDb.getTotalCoin());
		AndroidInAppPurchaseManager.MarkPaid("coins_5000");
		Run("click coins_5000");
		Assert.Equal(5000, gameDb.getTotalCoin());
		Assert.Contains("Dialog Success: 5000 Coins added successfully", log.ToString());
		AndroidInAppPurchaseManager.MarkPaid("ad_free");
		Run("click ad_free");
		Assert.Equal("true", gameDb.getAdFree());
		Assert.Contains("Dialog Success: Enjoy Ad free version.", log.ToString());
	}

	// The store is loaded once per run of the program (a second load adds no listeners, so a
	// purchase is credited once), and a paid purchase not yet consumed is consumed when it loads.
	[Fact]
	public void StoreLoadsOnceAndConsumesAnUnconsumedPurchase()
	{
		AndroidInAppPurchaseManager.MarkPaid("coins_30000");
		Host.Load("LevelScene");
		Host.Frames(1);
		Assert.Equal(30000, gameDb.getTotalCoin());
		Host.Load("LevelScene");
		Host.Frames(1);
		AndroidInAppPurchaseManager.MarkPaid("coins_10000");
		Run("click coins_10000");
		Assert.Equal(40000, gameDb.getTotalCoin());
		Assert.Equal(1, Count("Connection Responce"));
	}

	// Resume and Restart ask for an interstitial, game over shows it and its close adds 20
	// coins; a closed video ad still marked loaded is destroyed.
	[Fact]
	public void InterstitialsAreAskedShownAndPayAndAClosedVideoIsDestroyed()
	{
		Begin();
		Run("key Escape\nclick Resume");
		Assert.Null(Find("PauseScreen"));
		Assert.Equal(1, Count("Ad loaded: "));
		GameOver();
		Assert.Equal(1, Count("Ad shown and closed: "));
		Assert.Equal(20, gameDb.getTotalCoin());
		Run("click Restart");
		Assert.Equal(2, Count("Ad loaded: "));
		AdmobPluginVideo video = AdmobPluginVideo.instance;
		video.CreateIntestitialAd("video");
		video.AdClosed = true;
		Host.Frames(1);
		Find("Canvas").GetComponent<GameControl>().showVideoAd();
		Assert.DoesNotContain("Ad shown and closed: video", log.ToString());
	}

	// With the ad-free flag "true" no interstitial is asked for or shown, and no coins come of it.
	[Fact]
	public void AdFreeAsksForNoAdAndShowsNone()
	{
		gameDb.saveAdFree("true");
		Begin();
		Run("key Escape\nclick Resume");
		GameOver();
		Run("click Restart\nframes 1");
		Assert.DoesNotContain("Ad ", log.ToString());
		Assert.Equal(0, gameDb.getTotalCoin());
	}

	// Share, Like and Leaderboard give 3, 2 and 5 crowns once each; Share starts a send
	// intent with the saved best; Like and More Games open their addresses; Quit quits.
	[Fact]
	public void GameOverButtonsGiveCrownsOnceShareOpenLinksAndQuit()
	{
		GameData.SaveDistance(25);
		Begin();
		GameOver();
		Run("click Share\nclick Share\nclick Like\nclick Like\nclick Leaderboard\nclick Leaderboard\nclick MoreGames");
		Assert.Equal(10, gameDb.getTotalGems());
		string text = log.ToString();
		Assert.Contains("Device: start activity android.content.Intent setAction(android.content.Intent.ACTION_SEND) setType(text/plain) putExtra(android.content.Intent.EXTRA_SUBJECT, Check out Puli) putExtra(android.content.Intent.EXTRA_TEXT, Chhota Puli - Hi Buddies,  Wow!!! Excited to play my Chhota Puli.Reached25so far.", text);
		Assert.Contains("Device: open URL https://www.facebook.com/pages/SampleStudioGames/000000000000000", text);
		Assert.Contains("Device: open URL https://play.google.com/store/apps/developer?id=SampleStudio&hl=en", text);
		Run("click Quit");
		Assert.True(Host.quit);
	}

	// The analytics session starts with its key at Start and ends when main is destroyed:
	// by a scene change, or when the player quits (Escape on the main screen).
	[Fact]
	public void AnalyticsSessionStartsAndEndsWithTheScene()
	{
		Host.Load("MainScreen");
		Host.Frames(1);
		Assert.Contains("Analytics session started: YOUR_FLURRY_API_KEY", log.ToString());
		Host.Load("LevelScene");
		Assert.Equal(1, Count("Analytics session ended"));
		Host.Run("MainScreen", new StringReader("seconds 3.5\nkey Escape"));
		Assert.True(Host.quit);
		Assert.Equal(2, Count("Analytics session ended"));
	}
}
