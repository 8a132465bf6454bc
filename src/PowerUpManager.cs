/*
 * Runs a coin-priced power-up panel. Each frame it compares the coin total from gameDb with four
 * fixed prices: affordable buttons are enabled and white, the others gray, and each label shows
 * how many the coins could buy. The first time a power-up becomes affordable while its gameDb flag
 * is still empty, the flag is set and that power-up's banner shows for five seconds. Clicks, wired
 * in Start, deduct the price, start the effect on Controller and count the use in missions. Index
 * 0 to 3 means jump, shield, swap, crown in but, ban and tex.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class PowerUpManager : MonoBehaviour {

	public Button[] but;
	public GameObject[] ban;
	public Text[] tex;
	/// <summary>
	/// Assigned in Start, so it reads null until this object has started.
	/// </summary>
	public static PowerUpManager instance;
	public GameObject banner;
	/// <summary>
	/// Prices in coins. With 1250 coins the labels read jump 4 (1250/300 in integer division),
	/// shield 1, swap 2 and crown 0, and the crown button is grayed.
	/// </summary>
	int jumpVal = 300,ShiledVal=1000,swapVal=600,crownVal=5000;
	/// <summary>
	/// Per-instance guards, so each first-affordable banner coroutine starts at most once even if
	/// its gameDb flag still reads empty.
	/// </summary>
	bool AutoSwap,AutoJump,shield,crowns;
	// Use this for initialization
	void Start () {
		instance = this;
		banner.active = false;
		// The button order in the Inspector must match the index mapping used throughout.
		but [0].onClick.AddListener (() => jumpActivate());
		but [1].onClick.AddListener (() => shieldActivate ());
		but [2].onClick.AddListener (() => swapActivate ());
		but [3].onClick.AddListener (() => crownActivate ());
		}
	
	// Update is called once per frame
	void Update () {
		// Polling every frame keeps the buttons and labels in step with coin changes made anywhere
		// else.
		buttonEnable ();
	}

	void buttonEnable(){

		if (gameDb.getTotalCoin() >= swapVal) {
			but [2].interactable = true;
			but [2].image.color = Color.white;
			// An empty flag marks a power-up never seen before; storing "false" records that its
			// banner was shown.
			if (gameDb.getAutoSwap() == string.Empty && !AutoSwap) {
			AutoSwap = true;
			gameDb.setAutoSwap("false");
						StartCoroutine (ActiveBoard (2));
					}

			
			if (gameDb.getTotalCoin() < swapVal) {
				tex [2].text = "1";
			} else {
				tex [2].text = (gameDb.getTotalCoin () / swapVal).ToString ();
			}
				} else {
						but [2].interactable = false;
						but [2].image.color = Color.gray;

						tex [2].text = "0";
				}
		
		
	
		
		if (gameDb.getTotalCoin() >= ShiledVal) {
			but [1].interactable = true;
			but [1].image.color = Color.white;
		
			if (gameDb.getTotalCoin() < ShiledVal) {
				tex [1].text = "0";
			} else {
				tex [1].text = (gameDb.getTotalCoin () / ShiledVal).ToString ();
			}
			
			if (gameDb.getSheild() == string.Empty & !shield) {
				gameDb.setSheild("false");
				shield = true;
				StartCoroutine (ActiveBoard (1));
			}
					} else {
						but [1].interactable = false;
						but [1].image.color = Color.gray;
		
						tex [1].text = "0";
		
				}
		
		
		if (gameDb.getTotalCoin() >= jumpVal) {
			but [0].interactable = true;
			but [0].image.color = Color.white;
		
			if (gameDb.getTotalCoin() < jumpVal) {
				tex [0].text = "0";
			} else {
				tex [0].text = (gameDb.getTotalCoin () / jumpVal).ToString ();
			}
			if (gameDb.getAutoJump() == string.Empty & !AutoJump) {
				gameDb.setAutoJump("false");
				AutoJump = true;
				StartCoroutine (ActiveBoard (0));
			}
					} else {
						but [0].interactable = false;
						but [0].image.color = Color.gray;
						tex [0].text = "0";
				}
		
		
		if (gameDb.getTotalCoin() >= crownVal) {
			but [3].interactable = true;
			but [3].image.color = Color.white;
		
			if (gameDb.getTotalCoin() < crownVal) {
				tex [3].text = "0";
			} else {
				tex [3].text = (gameDb.getTotalCoin () / crownVal).ToString ();
			}
			if (gameDb.getCrowns() == string.Empty & !crowns) {
								gameDb.setCrowns("false");
								crowns = true;
								StartCoroutine (ActiveBoard (3));
						}

		} else {
			but [3].interactable = false;
			but [3].image.color = Color.gray;
			tex [3].text = "0";
		}

	}

	/// <summary>
	/// Shows banner i for five seconds. A click hides it sooner, and this coroutine then sets it
	/// hidden again.
	/// </summary>
	IEnumerator ActiveBoard(int i){
		ban[i].active=true;
		yield return new WaitForSeconds (5f);
		ban [i].active = false;

	}
	/// <summary>
	/// Pulses the scale between 1 and 1.2 for ten seconds, then pauses the tween and resets the
	/// scale to 1.
	/// </summary>
	IEnumerator ActivateAnimation(RectTransform trans){
		print ("Activate");
		LeanTween.scale(trans,new Vector3(1.2f,1.2f,1f),1.5f).setEase(LeanTweenType.linear).setLoopPingPong();

		yield return new WaitForSeconds (10f);
		LeanTween.scale(trans,new Vector3(1f,1f,1f),1f).pause();
		trans.localScale=new Vector3(1f,1f,1f);
		print ("deactivate");
	}


    /// <summary>
    /// All messages share one banner object, so a newer message replaces the text and the first
    /// coroutine to finish hides it.
    /// </summary>
    IEnumerator bannerEnd(string str){
		banner.active = true;
		banner.GetComponentInChildren<Text>().text = str;
		yield return new WaitForSeconds (2f);
		banner.active = false;
	}

	/// <summary>
	/// Crowns trade 5000 coins for 30 gems. The message appears before the coin check, and the
	/// other buttons stay visible.
	/// </summary>
	public void crownActivate() {
		ban [3].active = false;
		StartCoroutine (bannerEnd ("Add 30 Crowns"));
		if (gameDb.getTotalCoin() >= crownVal) {
			gameDb.setTotalCoin(gameDb.getTotalCoin() - crownVal);
			gameDb.setTotalGems(gameDb.getTotalGems()+30);
		}


		if (gameDb.getCrowns() == string.Empty) {
			gameDb.setCrowns("true");
		}
	}

	public void jumpActivate() {
		if (gameDb.getAutoJump() == string.Empty) {
			gameDb.setAutoJump("true");
		}
		ban [0].active = false;
	
		// Hides all four buttons until Reset shows them again.
		for (int a=0;a<4;a++) {
			but[a].gameObject.active=false;
		}
		StartCoroutine (bannerEnd ("Auto Jump PowerUp Activate"));
		// The deduction only happens when coins cover the price, but the effect and mission count
		// run either way.
		if (gameDb.getTotalCoin() >= jumpVal) {
			gameDb.setTotalCoin(gameDb.getTotalCoin() - jumpVal);
		}
		Controller .instace .autoJumpActive ();
		missions.instance.jumpBoostCnt++;
	}


	public void shieldActivate() {
		if (gameDb.getSheild() == string.Empty) {
			gameDb.setSheild("true");
		}
		ban[1].active=false;
		for (int a=0;a<4;a++) {
						but [a].gameObject.active = false;
				}
		StartCoroutine (bannerEnd ("Shield PowerUp Activate"));
		if (gameDb.getTotalCoin() >= ShiledVal) {
			gameDb.setTotalCoin(gameDb.getTotalCoin() - ShiledVal);
		}
		Controller .instace .shieldActive ();
		missions.instance.sheildBoostCnt++;
	}
	
	public void swapActivate() {
		if (gameDb.getAutoSwap() == string.Empty) {
				gameDb.setAutoSwap("false");
				}
		for (int a=0;a<4;a++) {
			but[a].gameObject.active=false;
		}
		ban[2].active=false;
		StartCoroutine (bannerEnd ("Auto Swap PowerUp Activate"));
		if (gameDb.getTotalCoin() >= swapVal) {
			gameDb.setTotalCoin(gameDb.getTotalCoin() - swapVal);
			
		}
		Controller .instace .autoSwapActive ();
		missions.instance.swapBoostCnt++;
	}


	/// <summary>
	/// Hides buttons and banners together; Reset brings the buttons back with the banners hidden.
	/// </summary>
	public void HideReset(){
		for (int a=0;a<4;a++) {
						but [a].gameObject.active = false;
					ban[a].active=false;
				}
	}
	public void Reset(){
		for (int a=0;a<4;a++) {
			but[a].gameObject.active=true;
					ban[a].active=false;
		}
	}
}
