/*
 * Connects to Google Play billing through AndroidInAppPurchaseManager and turns each purchase into
 * coins or the ad-free setting. A successful purchase is consumed first. Only a confirmed consume
 * credits the reward in gameDb and shows a message. Once billing setup succeeds, product details
 * are loaded, and any coin or ad-free purchase the inventory still reports as owned is consumed,
 * so it is credited through the same path. Setup and retrieval listeners remove themselves after
 * firing once.
 */
using UnityEngine;
using UnionAssets.FLE;

public class inappControll : MonoBehaviour {

	const string COINS_SKU_5000 = "coins_5000";
	const string COINS_SKU_10000 = "coins_10000";
	const string COINS_SKU_30000 = "coins_30000";
	const string COINS_SKU_50000 = "coins_50000";
	const string TOKENS_SKU_500 = "tokens_500";
	const string TOKENS_SKU_1000 = "tokens_1000";
	const string ADFREE = "ad_free";

	private static System.Collections.Generic.Dictionary<string,int> sc;
	private static System.Collections.Generic.Dictionary<string,int> se;

	
	string base64EncodedPublicKey = "YOUR_GOOGLE_PLAY_LICENSE_PUBLIC_KEY";

	// Use this for initialization
	void Start () {
		// listersAdded is static on the manager, so only the first instance to run Start registers
		// products and listeners. Later instances skip all of this.
		if (!AndroidInAppPurchaseManager.listersAdded) 
		{
			AndroidInAppPurchaseManager.listersAdded = true;
			
			//Add product to inventory
			AndroidInAppPurchaseManager.instance.addProduct(COINS_SKU_5000);
			AndroidInAppPurchaseManager.instance.addProduct(COINS_SKU_10000);
			AndroidInAppPurchaseManager.instance.addProduct(COINS_SKU_30000);
			AndroidInAppPurchaseManager.instance.addProduct(COINS_SKU_50000);
			AndroidInAppPurchaseManager.instance.addProduct(TOKENS_SKU_500);
			AndroidInAppPurchaseManager.instance.addProduct(TOKENS_SKU_1000);
			
			//Event to listen union response
			AndroidInAppPurchaseManager.instance.addEventListener("on_product_purchased", OnProductPurchased);
			AndroidInAppPurchaseManager.instance.addEventListener("on_product_consumed", OnProductConsumed);
			AndroidInAppPurchaseManager.instance.addEventListener("on_billing_setup_finished", OnBillingConnected);
			
			// Starts the store connection; control resumes in OnBillingConnected when
			// on_billing_setup_finished fires.
			AndroidInAppPurchaseManager.instance.loadStore(base64EncodedPublicKey);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// The outcome arrives later through the on_product_purchased event, not as a return value.
	/// </summary>
	public static void purchase(string SKU){
		AndroidInAppPurchaseManager.instance.purchase (SKU);
	}

	/// <summary>
	/// The outcome arrives later through on_product_consumed; the reward is granted only there.
	/// </summary>
	public static void consume(string SKU){
		AndroidInAppPurchaseManager.instance.consume (SKU);
	}

	/// <summary>
	/// A purchase is only consumed here; no reward is given until consumption succeeds. SKUs
	/// without a case stay unconsumed.
	/// </summary>
	private static void OnProcessingPurchasedProduct(GooglePurchaseTemplate purchase) {
		switch(purchase.SKU) {
		case COINS_SKU_5000:
			consume(COINS_SKU_5000);
			break;
		case COINS_SKU_10000:
			consume(COINS_SKU_10000);
			break;
		case COINS_SKU_30000:
			consume(COINS_SKU_30000);
			break;
		case COINS_SKU_50000:
			consume(COINS_SKU_50000);
			break;
		case ADFREE:
			consume(ADFREE);
			break;
		}
	}

	/// <summary>
	/// Example: for coins_10000 the stored total is read, 10000 is added, and the new total is
	/// written back before the confirmation dialog.
	/// </summary>
	private void OnProcessingConsumeProduct(GooglePurchaseTemplate purchase) {
		switch(purchase.SKU) {
		case COINS_SKU_5000:
			gameDb.setTotalCoin(gameDb.getTotalCoin()+5000); 
			AndroidMessage.Create("Success", "5000 Coins added successfully");
			break;
		case COINS_SKU_10000:
			gameDb.setTotalCoin(gameDb.getTotalCoin()+10000); 
			AndroidMessage.Create("Success", "10000 Coins added successfully");
			break;
		case COINS_SKU_30000:
			gameDb.setTotalCoin(gameDb.getTotalCoin()+30000); 
			AndroidMessage.Create("Success", "30000 Coins added successfully");
			break;
		case COINS_SKU_50000:
			gameDb.setTotalCoin(gameDb.getTotalCoin()+50000); 
			AndroidMessage.Create("Success", "50000 Coins added successfully");
			break;
		case ADFREE:
			gameDb.saveAdFree("true"); 
			AndroidMessage.Create("Success", "Enjoy Ad free version.");
			break;
		}
	}


	
	/// <summary>
	/// Expects e.data to be a BillingResult. On failure the response code and message are shown to
	/// the player and nothing is consumed.
	/// </summary>
	private static void OnProductPurchased(CEvent e) {
		BillingResult result = e.data as BillingResult;
		if(result.isSuccess) {
			OnProcessingPurchasedProduct(result.purchase);
		} else {
			AndroidMessage.Create("Purchase Failed", result.response.ToString() + " " + result.message);
		}
		
		Debug.Log("Purchased Responce: " + result.response.ToString() + " " + result.message);

	}

	/// <summary>
	/// This is an instance method, so the registered listener stays bound to the object whose Start
	/// added it.
	/// </summary>
	private void OnProductConsumed(CEvent e) {
		BillingResult result = e.data as BillingResult;
		if(result.isSuccess) {
			OnProcessingConsumeProduct(result.purchase);
		} else {
			AndroidMessage.Create("Cousume Failed", result.response.ToString() + " " + result.message);
		}
		
		Debug.Log("Cousume Responce: " + result.response.ToString() + " " + result.message);
	}	
	
	
	/// <summary>
	/// Removes itself first, so a repeated setup event does not start product retrieval again.
	/// Product loading happens only on a successful connection.
	/// </summary>
	private static void OnBillingConnected(CEvent e) {
		BillingResult result = e.data as BillingResult;
		AndroidInAppPurchaseManager.instance.removeEventListener ("on_billing_setup_finished", OnBillingConnected);
		
		if(result.isSuccess) {		
			//Store connection is Successful. Next we loading product and customer purchasing details
			AndroidInAppPurchaseManager.instance.addEventListener("on_retrieve_produc_finished", OnRetrieveProductsFinised);
			AndroidInAppPurchaseManager.instance.retrieveProducDetails();
		} 
		
		Debug.Log("Connection Responce: " + result.response.ToString() + " " + result.message);
	}
	
	
	
	/// <summary>
	/// Also removes itself after one call; the inventory is checked only when retrieval succeeded.
	/// </summary>
	private static void OnRetrieveProductsFinised(CEvent e) {
		BillingResult result = e.data as BillingResult;
		AndroidInAppPurchaseManager.instance.removeEventListener ("on_retrieve_produc_finished", OnRetrieveProductsFinised);
		
		
		if(result.isSuccess) {
			UpdateStoreData();
		}
	}

	/// <summary>
	/// Each consume issued here completes through OnProductConsumed, which grants the matching
	/// coins or ad-free setting.
	/// </summary>
	private static void UpdateStoreData() {
		//Store connection is Successful.
		
		foreach(GoogleProductTemplate p in AndroidInAppPurchaseManager.instance.inventory.products) {
			Debug.Log("Loaded product: " + p.title);
		}
		//Here you can check if user bought a product which was not consumed.
		if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(COINS_SKU_5000)) {
			//if yes then consume it
			consume(COINS_SKU_5000);
		}
		if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(COINS_SKU_10000)) {
			//if yes then consume it
			consume(COINS_SKU_10000);
		}
		if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(COINS_SKU_30000)) {
			//if yes then consume it
			consume(COINS_SKU_30000);
		}
		if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(COINS_SKU_50000)) {
			//if yes then consume it
			consume(COINS_SKU_50000);
		}

		if(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(ADFREE)) {
			//if yes then consume it
			consume(ADFREE);
		}

	}


}
