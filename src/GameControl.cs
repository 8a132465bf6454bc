/*
 * Runs the in-game HUD and the flow around each run. Every frame Update reads distance and coins
 * from GameAttribute.gameAttribute, places power-ups and the best-distance board ahead of the
 * hero, raises the level when the stored distance target is reached, and keeps the saved sound
 * setting in step with the music toggle. A death calls GameOver, which starts the ReviveFunc
 * countdown. Spending crowns through relifeGame or relifeOnPurchase resumes the run, while a
 * timeout or the close button leads to EnableGameOver. Restart and retry go through restartGame,
 * which resets per-run state. Coins, crowns, level and target persist through gameDb, and the ad
 * plugins report through flags that Update reads and clears.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameControl : MonoBehaviour
{
	public  GameObject LbAlert;
	public GameObject load;
	/// <summary>
	/// Animation state codes for animationControll.instance.SwitchState; RestartFunc sends Run.
	/// </summary>
	private const int Run = 0;
	private const int Jump = 1;
	private const int Death = 2;
	private const int Idle = 4;
	private const int DeathIdle = 5;
	/// <summary>
	/// Reward kinds stored in rewardIndex; they share values with the animation codes but form a
	/// separate set.
	/// </summary>
	private const int Coins = 0;
	private const int Crowns = 1;
	private const int Powerups = 2;
	/// <summary>
	/// Start sets this to this object, as it does instance, so both refer to the same controller.
	/// </summary>
	public static GameControl gc;
	public Button Pause;
	public Text BoxCound;
	public Text Distance;
	public Text curLevel;
	public Text totCoin;
	public GameObject showLevelFinish;
	public Text rewardText;
	private int rewardIndex;
	public Toggle musicToggle;
	public GameObject PauseScreen;
	public GameObject GameoverScreen;
	public Text CurCoins;
	public Text Total;
	public Text CurDist;
	public Text Best;
	public GameObject swapBut;
	public GameObject powerUpBut;
	public Button Shield;
	public Button Nutro;
	public Button Slow;
	public Text shieldPowCount;
	public Text NutroCount;
	public Text SlowPowCount;
	public GameObject ReviveScreen;
	public Button Revive;
	public Slider reviveSlide;
	public Button ReviveCloseButton;
	private TimeSpan timeSpan;
	private int cound;
	private int valIncrese;
	private bool Free20CoinsFlag;
	private bool FreeCoinsFlag;
	public Button Yes;
	private bool pauseButtonPressed;
	public Text CrownCnt;    //Crown Counter
	public static GameControl instance;
	public GameObject Alert;
	private int gameOverCnt;
	public string Video_Ad_Id = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
	public string Inters_Ad_Id = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
	public TextMesh txtmesh;
	public GameObject board;
	public GameObject powerUps;
	public GameObject bestTarget;
	/// <summary>
	/// True until the best-distance board has been placed in the current run; restartGame sets it
	/// back.
	/// </summary>
	private bool firstTymBoradIn = true;
	private int cnt = 3;
	/// <summary>
	/// Metres added to the stored distance target each time a level is completed; it is also the
	/// first target written on a fresh install.
	/// </summary>
	private int levelTargetScore = 200;
	/// <summary>
	/// Distance at which the next power-up appears. Start adds 50 to 199, so the first one lands at
	/// 550 to 699 metres, while restartGame puts it back to a flat 500.
	/// </summary>
	private int powerupsTargetScore = 500;
	
	void Start()
	{
		instance = this;
		powerupsTargetScore += UnityEngine.Random.Range(50, 200);
		powerUps.active = false;
		board.active = false;
		// First-run setup: a zero target or no saved sound setting stores sound as on and a first
		// target of 200 metres. Both are written together even when only one is missing.
		if (gameDb.getDisTarget() == 0 || GameData.LoadSound() == string.Empty)
		{
			GameData.SaveSound("true");
			gameDb.setDisTarget(levelTargetScore);
		}
		Distance.text = string.Empty + (int)( GameAttribute.gameAttribute.distance) + "M / " + gameDb.getDisTarget() + "M";
		curLevel.text ="LEVEL " +  gameDb.getLevel();
		totCoin.text =string.Empty+ gameDb.getTotalCoin();
		// On a square screen the canvas scales by height alone.
		if (Screen.width == Screen.height)
			GetComponent<CanvasScaler>().matchWidthOrHeight = 1f; 
		if (gameDb.getLevel() > 1)
		{
			
		}
		gc = this;    //initialize gc value
		
		Pause.onClick.AddListener(() => {
		});
		Revive.onClick.AddListener(() => { relifeGame();});
		// Cancelling by name works only because GameOver starts ReviveFunc with its name string;
		// the close button then goes straight to the game-over screen.
		ReviveCloseButton.onClick.AddListener(() => {StopCoroutine("ReviveFunc"); ReviveScreen.SetActive(false); EnableGameOver(); });
		
		CrownCnt.text = string.Empty + gameDb.getTotalGems();   //get initial data
		load.active = false;
	}
	/// <summary>
	/// Pays one-time crown bonuses: 2 for a like, 3 for a share, 5 for the leaderboard. Each is
	/// guarded by a stored flag that stays empty until paid, so calling setCrowns(3) twice adds 3
	/// crowns only once. Any other value does nothing.
	/// </summary>
	public void setCrowns(int val)
	{
		if (val == 2 && gameDb.getLike() == string.Empty)
		{
			gameDb.setLike("true");
			gameDb.setTotalGems(gameDb.getTotalGems() + val);
			print("2");
		}
		if (val == 3 && gameDb.getShare() == string.Empty)
		{
			gameDb.setShare("true");
			gameDb.setTotalGems(gameDb.getTotalGems() + val);
			print("3");
		}
		if (val == 5 && gameDb.getLB() == string.Empty)
		{
			gameDb.setLB("true");
			gameDb.setTotalGems(gameDb.getTotalGems() + val);
			print("5");
		}
	}
	/// <summary>
	/// Builds an Android ACTION_SEND intent with a plain-text subject and a body that includes the
	/// saved best distance, then hands it to the current Unity activity. It depends on
	/// AndroidJavaClass, so it only works on an Android player.
	/// </summary>
	public void shareIntent()
	{
		string Subject = "Check out Puli";
		string text = "Chhota Puli - Hi Buddies,  Wow!!! Excited to play my Chhota Puli.Reached" + GameData.LoadDistance() + "so far.Catch me, if u can?. Download Game @! https://play.google.com/store/apps/details?id=com.samplestudio.puli";
		AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
		AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
		intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
		intentObject.Call<AndroidJavaObject>("setType", "text/plain");
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), Subject);
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), text);
		AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
		currentActivity.Call("startActivity", intentObject);
	}
	public void LbClick()
	{
		// The leaderboard controller shows LbAlert when reporting the score fails.
		LeaderBoardControll.instance.viewLeaderBorad(LbAlert);
	}
	public void likeMe()
	{
		Application.OpenURL("https://www.facebook.com/pages/SampleStudioGames/000000000000000");
	}
	public void moreGame()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=SampleStudio&hl=en");
	}
	public void GameQuit()
	{
		Application.Quit();
	}
	 void PauseFunc()
	{
		pauseButtonPressed = true;
		GameAttribute.gameAttribute.Pause(true);		
	}
	 /// <summary>
	 /// Unlike the Escape path in Update, resuming here also preloads an interstitial.
	 /// </summary>
	 void ResumeFunc()
	{
		GameAttribute.gameAttribute.Pause(false);
		pauseButtonPressed = false;
		loadIntersAd();
	}
	/// <summary>
	/// Marks the controller as playing and puts the hero in the Run animation before the shared
	/// restart steps.
	/// </summary>
	public void RestartFunc()
	{
		Controller.instace.isPlaying = true;
		animationControll.instance.SwitchState(Run);
		restartGame();
		
	}
	void PauseQuitFunc()
	{

	}
	void GameoverQuitFunc()
	{
		
	}
	/// <summary>
	/// Grants the level reward and shows the level-finish panel with its text for three seconds.
	/// Update starts it by name right after raising the level.
	/// </summary>
	private IEnumerator LevelFinishText(){
		reward();
		showLevelFinish.active = true;
		yield return new WaitForSeconds(3f);
		showLevelFinish.active =false;
	}
	private void reward(){
		// Range(0, 6) yields 0 to 5, so 0, 2 and 4 pick coins and 1, 3 and 5 pick crowns, an even
		// split.
		int a = UnityEngine.Random.Range(0,6);
		if(a == 0 || a == 2 || a == 4  || a == 6)
			rewardIndex = Coins;
		else
			rewardIndex =Crowns;
		print("index "  + rewardIndex);
		// Tiers use the level already raised by Update, and upper bounds are exclusive. Level 30
		// and up gives 1500 to 1999 coins or 5 to 9 crowns. Levels 20 to 29 give 1000 to 1499
		// coins or 3 to 4 crowns. Levels 10 to 19 give 300 to 999 coins or exactly 2 crowns. Below
		// 10 gives 100 to 299 coins or 1 to 2 crowns.
		if(gameDb.getLevel() >= 30){
			if(rewardIndex == Coins){
				int reward = UnityEngine.Random.Range(1500, 2000);
				rewardText.text = "Reward : " +reward + " Coins"; 
				gameDb.setTotalCoin(gameDb.getTotalCoin() + reward);
				print("Reward : " + reward +" Coins");
			}else if (rewardIndex == Crowns){
				int reward = UnityEngine.Random.Range(5, 10);
				rewardText.text = "Reward : " +reward + " Crowns"; 
				gameDb.setTotalGems(gameDb.getTotalGems()+reward);
				print("Reward : " + reward +" Crowns");
			}
		}else if(gameDb.getLevel() >=20){
			if(rewardIndex == Coins){
				int reward = UnityEngine.Random.Range(1000, 1500);
				rewardText.text = "Reward : " +reward + " Coins"; 
				gameDb.setTotalCoin(gameDb.getTotalCoin() + reward);
				print("Reward : " + reward +" Coins");
			}else if (rewardIndex == Crowns){
				int reward = UnityEngine.Random.Range(3, 5);
				rewardText.text = "Reward : " +reward + " Crowns"; 
				gameDb.setTotalGems(gameDb.getTotalGems()+reward);
				print("Reward : " + reward +" Crowns");
			}
		}else if(gameDb.getLevel() >=10){
			if(rewardIndex == Coins){
				int reward = UnityEngine.Random.Range(300, 1000);
				rewardText.text = "Reward : " +reward + " Coins"; 
				gameDb.setTotalCoin(gameDb.getTotalCoin() + reward);
				print("Reward : " + reward +" Coins");
			}else if (rewardIndex == Crowns){
				int reward = UnityEngine.Random.Range(2, 3);
				rewardText.text = "Reward : " +reward + " Crowns"; 
				gameDb.setTotalGems(gameDb.getTotalGems()+reward);
				print("Reward : " + reward +" Crowns");
			}
		}else{
			if(rewardIndex == Coins){
				int reward = UnityEngine.Random.Range(100, 300);
				rewardText.text = "Reward : " +reward + " Coins"; 
				gameDb.setTotalCoin(gameDb.getTotalCoin() + reward);
				print("Reward : " + reward +" Coins");
			}else if (rewardIndex == Crowns){
				int reward = UnityEngine.Random.Range(1, 3);
				rewardText.text = "Reward : " +reward + " Crowns"; 
				gameDb.setTotalGems(gameDb.getTotalGems()+reward);
				print("Reward : " + reward +" Crowns");
			}
		}
	}
	public void Paused(bool s)
	{
		GameAttribute.gameAttribute.Pause(s);
	}
	private void RetryFunc()
	{
		restartGame();
	}
	// << -----------------  Check Best Target Disttance ---------------------->>
	private IEnumerator bestTargetText(){
		// Waits two seconds after the board is placed, then shows the best-distance banner for
		// three seconds.
		yield return new WaitForSeconds(2f);
		bestTarget.active = true;
		yield return new WaitForSeconds(3f);
		bestTarget.active = false;
	}



	void Update()
	{
		// Moves the next power-up threshold to 50 to 199 metres past the current distance.
		if(powerupsTargetScore <= GameAttribute.gameAttribute.distance){
				powerupsTargetScore = (int)GameAttribute.gameAttribute.distance +UnityEngine.Random.Range(50, 200);
				powerUps.active = true;
				// Places the power-up 50 units ahead of the hero along z, keeping its x and y.
				powerUps.transform.position = new Vector3(powerUps.transform.position.x,powerUps.transform.position.y,((Controller.instace.heroCurZ)+50f));
		}
		// Fires once per run, as soon as the run comes within 50 metres of the saved best; for a
		// best of 800 it triggers at 750 metres.
		if (GameData.LoadDistance()-50 <= GameAttribute.gameAttribute.distance && firstTymBoradIn)
		{
			board.active = true;
			txtmesh.text = string.Empty + GameData.LoadDistance() +"M";
			firstTymBoradIn = false;
			board.transform.position = new Vector3(board.transform.position.x,board.transform.position.y,((Controller.instace.heroCurZ)+50f));
			StartCoroutine("bestTargetText");
		}
		// Level-up check against the persistent target. With a target of 400, reaching 400 metres
		// raises it to 600 and adds one level, so the next level-up waits for 600.
		if(gameDb.getDisTarget() <= GameAttribute.gameAttribute.distance){
			gameDb.setDisTarget(gameDb.getDisTarget() + levelTargetScore);
			gameDb.setLevel(gameDb.getLevel()+1);
			StartCoroutine("LevelFinishText");
		}
		BoxCound.text = string.Empty+ GameAttribute.gameAttribute.coin;    //assign coin value to BoxCound var
		CrownCnt.text = string.Empty + gameDb.getTotalGems();    //Refresh Crown Count
		curLevel.text = "LEVEL "+gameDb.getLevel();
		totCoin.text = string.Empty + gameDb.getTotalCoin();
		// The distance label only updates while the controller exists and is playing, so it holds
		// the value reached when play stops.
		if (Controller.instace && Controller.instace.isPlaying)
		{
			Distance.text = string.Empty + (int)( GameAttribute.gameAttribute.distance) + "M / " + gameDb.getDisTarget() + "M";
		}
		// Writes the saved sound setting only when it differs from the toggle, so Stop or Resume
		// is called once per change rather than every frame.
		if (musicToggle.isOn)
		{
			if (GameData.LoadSound() == "false")
			{
				GameData.SaveSound("true");
				SoundManager.instance.Resume();
				print(" On");
			}
		}
		else if (!musicToggle.isOn)
		{
			if (GameData.LoadSound() == "true")
			{
				GameData.SaveSound("false");
				SoundManager.instance.Stop();
				print(" Off");
			}
		}
		// cound runs from 0 to 60 and the frame that finds 60 resets it, so valIncrese rises by
		// one every 61 frames.
		if (cound >= 60)
		{
			cound = 0;
			valIncrese = valIncrese + 1;
		}
		else
		{
			cound = cound + 1;
		}
		
		// The ad plugins raise one-shot flags; each is cleared as soon as it is read, so its
		// action runs once per event.
		if (AdMobPluginInterstitial.instance.Adloaded)
		{
			AdMobPluginInterstitial.instance.Adloaded = false;
			// A loaded interstitial is shown here only while FreeCoinsFlag is set.
			if (FreeCoinsFlag)
			{
				FreeCoinsFlag = false;
				showIntersAd();
			}
		}
		// Each closed interstitial adds 20 coins to the stored total.
		if (AdMobPluginInterstitial.instance.AdClosed)
		{
			AdMobPluginInterstitial.instance.AdClosed = false;
			gameDb.setTotalCoin(gameDb.getTotalCoin() + 20);
		}
		
		if (AdmobPluginVideo.instance.AdClosed)
		{
			AdmobPluginVideo.instance.AdClosed = false;
			destroyVideoAd();
		}
		if (AdmobPluginVideo.instance.Adloaded)
		{
			AdmobPluginVideo.instance.Adloaded = false;
		}
		// Escape toggles the pause screen. Closing it resumes directly, without the interstitial
		// preload that ResumeFunc does.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			if (PauseScreen.gameObject.active)
			{
				PauseScreen.gameObject.active = false;
				pauseButtonPressed = false;
				GameAttribute.gameAttribute.Pause(false);
			}
			else
			{
				PauseScreen.gameObject.active = true;
				PauseFunc();
			}
		}
	}
	/// <summary>
	/// Revive countdown: stops the music, hides the swap and power-up buttons, disables pause and
	/// fills the slider by 0.02 per step. That is about 50 steps of at least two frames each. If
	/// nothing cancels it, it hides the offer and shows the game-over screen.
	/// </summary>
	private IEnumerator ReviveFunc()
	{
		SoundManager.instance.Stop();
		swapBut.active = false;
		powerUpBut.active = false;
		Pause.interactable = false;
		ReviveScreen.SetActive(true);
		reviveSlide.value = 0f;
		
		while (reviveSlide.value < 1f)
		{
			yield return new WaitForSeconds(0f);
			reviveSlide.value += 0.02f;
			yield return 0;
		}
		reviveSlide.value = 0f;
		ReviveScreen.SetActive(false);
		EnableGameOver();
		yield return 0;
	}
	/// <summary>
	/// Entry point for a death. It starts the countdown by name so that StopCoroutine("ReviveFunc")
	/// can cancel it.
	/// </summary>
	public void GameOver()
	{
		
		StartCoroutine("ReviveFunc");
		
	}
	/// <summary>
	/// Resets per-run state and UI: the best-distance board can appear again, the power-up
	/// threshold returns to 500, the controls come back and both screens close. GameAttribute is
	/// then reset and an interstitial is preloaded.
	/// </summary>
	private void restartGame()
	{
		firstTymBoradIn = true;
		powerupsTargetScore = 500;
		board.active = false;
		if (musicToggle.isOn)
		{
			print("sasa");
			SoundManager.instance.Resume();
		}
		// The game-over screen is checked here before it is closed below, so isPlaying is set only
		// when a restart comes from that screen.
		if(GameoverScreen.active) {
			Controller.instace.isPlaying = true;
		}
		print("true "+musicToggle.isOn);
		swapBut.active = true;
		powerUpBut.active = true;
		Pause.interactable = true;
		PauseScreen.SetActive(false);
		GameoverScreen.SetActive(false);
		GameAttribute.gameAttribute.Pause(true);
		GameAttribute.gameAttribute.Reset();
		loadIntersAd();
	}
	/// <summary>
	/// Crown-paid revive. The offer closes and its countdown stops first either way. With 10 or
	/// more crowns it takes 10 (14 leave 4), restores music and controls and calls Relife. With
	/// fewer it only shows Alert, and no game-over screen follows from here.
	/// </summary>
	private void relifeGame()
	{
		ReviveScreen.SetActive(false);
		StopCoroutine("ReviveFunc");
		if(gameDb.getTotalGems() >= 10){
		gameDb.setTotalGems(gameDb.getTotalGems() -10);
		CrownCnt.text = string.Empty + gameDb.getTotalGems();
		PauseScreen.SetActive(false);
		GameoverScreen.SetActive(false);
		Alert.SetActive(false);
		restoreAfterRevive();
		GameAttribute.gameAttribute.Pause(true);
		// Stops every coroutine on this object, including any level-finish or best-distance banner
		// timer still running.
		StopAllCoroutines();
		GameAttribute.gameAttribute.Relife();
		reviveSlide.value = 0f;
		}else{
			Alert.SetActive(true);
		}
	}
	/// <summary>
	/// Takes 10 crowns without checking the balance first, then runs the same restore steps as
	/// relifeGame.
	/// </summary>
	public void relifeOnPurchase(){
		gameDb.setTotalGems(gameDb.getTotalGems() -10);
		CrownCnt.text = string.Empty + gameDb.getTotalGems();
		Alert.SetActive(false);
		PauseScreen.SetActive(false);
		GameoverScreen.SetActive(false);
		restoreAfterRevive();
		GameAttribute.gameAttribute.Pause(true);
		GameAttribute.gameAttribute.Relife();
	}
	/// <summary>
	/// Brings back what ReviveFunc took away: the music, when its toggle is on, and the controls.
	/// </summary>
	void restoreAfterRevive()
	{
		if (musicToggle.isOn)
			SoundManager.instance.Resume();
		swapBut.active = true;
		powerUpBut.active = true;
		Pause.interactable = true;
	}
	/// <summary>
	/// Ends the run: clears Alert and stops play in GameAttribute. It fills the game-over screen
	/// with this run's coins and distance, the stored coin total and the saved best. An
	/// interstitial is shown unless the stored ad-free flag is "true".
	/// </summary>
	void EnableGameOver()
	{
		Alert.SetActive(false);
		GameAttribute.gameAttribute.isPlaying = false;
		GameoverScreen.SetActive(true);
		CurCoins.text = string.Empty+GameAttribute.gameAttribute.coin;
		Total.text = string.Empty + gameDb.getTotalCoin();
		CurDist.text = string.Empty + (int)GameAttribute.gameAttribute.distance + " M";
		Best.text = string.Empty + GameData.LoadDistance() + " M";
		if (!gameDb.getAdFree().Equals("true"))
		{
			showIntersAd();
		}
	}
	private void removePause()
	{
		GameAttribute.gameAttribute.Pause(false);
	}
	/// <summary>
	/// Polls once per frame until the video plugin instance exists, then requests a video ad with
	/// Video_Ad_Id.
	/// </summary>
	private IEnumerator startVideoAd()
	{
		while (AdmobPluginVideo.instance == null)
		{
			yield return 0;
		}
		AdmobPluginVideo.instance.CreateIntestitialAd(Video_Ad_Id);
	}
	
	/// <summary>
	/// Same polling as startVideoAd, for the interstitial plugin and Inters_Ad_Id.
	/// </summary>
	private IEnumerator startIntersAd()
	{
		while (AdMobPluginInterstitial.instance == null)
		{
			yield return 0;
		}
		AdMobPluginInterstitial.instance.CreateIntestitialAd(Inters_Ad_Id);
	}
	
	
	/// <summary>
	/// Started by name; when the ad-free flag is "true", no interstitial is ever requested.
	/// </summary>
	public void loadIntersAd()
	{
		if (!gameDb.getAdFree().Equals("true"))
		{
			StartCoroutine("startIntersAd");
		}
	}
	
	
	/// <summary>
	/// The null checks let these calls come before the plugin object exists; in that case they do
	/// nothing.
	/// </summary>
	public void showVideoAd()
	{
		if (AdmobPluginVideo.instance != null)
		{
			AdmobPluginVideo.instance.showIntestitialAd();
		}
	}
	
	public void showIntersAd()
	{
		if (AdMobPluginInterstitial.instance != null)
		{
			AdMobPluginInterstitial.instance.showIntestitialAd();
		}
	}
	
	
	/// <summary>
	/// Destroys the ad only while its loaded flag is still set.
	/// </summary>
	public void destroyVideoAd()
	{
		if (AdmobPluginVideo.instance != null)
		{
			if (AdmobPluginVideo.instance.Adloaded)
			{
				AdmobPluginVideo.instance.destroy();
			}
		}
	}
	
	public void destroyIntersAd()
	{
		if (AdMobPluginInterstitial.instance != null)
		{
			if (AdMobPluginInterstitial.instance.Adloaded)
			{
				AdMobPluginInterstitial.instance.destroy();
			}
		}
	}
	
}
