/*
 * At start reads the item to buy from gameDb and wires the Home button to load MainScreen and the
 * Play button to load LevelScene.
 */
using UnityEngine;
using UnityEngine.UI;

public class WP_InAppControl : MonoBehaviour {
	
	/// <summary>
	/// Product identifier strings, grouped as coin packs, crown packs and a single level unlock.
	/// </summary>
	private const string COINS_SKU_5000 = "COIN_5000";
	private const string COINS_SKU_10000= "COIN_10000";
	private const string COINS_SKU_30000 = "COIN_30000";
	private const string COINS_SKU_50000 = "COIN_50000";
	
	private const string TOKENS_SKU_500 = "CROWN_500";
	private const string TOKENS_SKU_1000 = "CROWN_1000";
	
	private const string UNLOCK_SKU_LEVEL = "UNLOCK_LEVEL";
	
	public Text message;
	public GameObject AlertBox;
	public Button Home;
	public Button Play;
	
	private string buyItem;
	void Start () 
	{
		buyItem = gameDb.GetBuyItem();
		Home.onClick.AddListener(() => {
			Application.LoadLevel("MainScreen");
		});
		Play.onClick.AddListener(() => {
			Application.LoadLevel("LevelScene");
		});
		
	}
	
	
	
	
}
