// Stand-in for the Android in-app billing plug-in (UnionAssets.FLE events, AndroidInAppPurchaseManager, its results,
// templates and inventory, AndroidMessage): a store that answers at once and where nothing is paid. Only a test's own
// call to AndroidInAppPurchaseManager.MarkPaid(sku) makes a SKU paid, until it is consumed.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnionAssets.FLE;

namespace UnionAssets.FLE
{
	public class CEvent
	{
		public object data;
		public CEvent(object data) { this.data = data; }
	}
}

public class AndroidInAppPurchaseManager
{
	// Response codes: 0 is success.
	const int NOT_PAID = 1, NOT_OWNED = 8;

	public static bool listersAdded;
	public static AndroidInAppPurchaseManager instance = new AndroidInAppPurchaseManager();

	// Test hook: the SKU is paid for, until it is consumed.
	public static void MarkPaid(string SKU) { instance.inventory.paid.Add(SKU); }

	public AndroidInventory inventory = new AndroidInventory();
	List<string> skus = new List<string>();
	Dictionary<string, List<Action<CEvent>>> listeners = new Dictionary<string, List<Action<CEvent>>>();

	public void addProduct(string SKU) { skus.Add(SKU); }

	public void addEventListener(string name, Action<CEvent> handler)
	{
		if (!listeners.ContainsKey(name)) listeners[name] = new List<Action<CEvent>>();
		listeners[name].Add(handler);
	}

	public void removeEventListener(string name, Action<CEvent> handler)
	{
		if (listeners.ContainsKey(name)) listeners[name].Remove(handler);
	}

	void dispatch(string name, BillingResult result)
	{
		if (!listeners.ContainsKey(name)) return;
		foreach (var handler in listeners[name].ToArray()) handler(new CEvent(result));
	}

	/// <summary>
	/// The key is ignored and success is dispatched synchronously, with no store contacted; the
	/// real plug-in hands the key to Google Play billing and reports setup later.
	/// </summary>
	public void loadStore(string base64EncodedPublicKey) { dispatch("on_billing_setup_finished", new BillingResult(0, "Billing set up", null)); }

	public void retrieveProducDetails()
	{
		inventory.products.Clear();
		// Each product template carries only its SKU as title; the plug-in fills its templates
		// with details fetched from Google Play.
		foreach (var sku in skus) inventory.products.Add(new GoogleProductTemplate { title = sku });
		dispatch("on_retrieve_produc_finished", new BillingResult(0, "Products loaded", null));
	}

	public void purchase(string SKU)
	{
		// No purchase dialog is shown: a purchase fails with NOT_PAID unless MarkPaid was called
		// for that SKU first.
		if (inventory.paid.Contains(SKU)) dispatch("on_product_purchased", new BillingResult(0, "Purchased", new GooglePurchaseTemplate { SKU = SKU }));
		else dispatch("on_product_purchased", new BillingResult(NOT_PAID, "Not paid: " + SKU, null));
	}

	public void consume(string SKU)
	{
		if (inventory.paid.Remove(SKU)) dispatch("on_product_consumed", new BillingResult(0, "Consumed", new GooglePurchaseTemplate { SKU = SKU }));
		else dispatch("on_product_consumed", new BillingResult(NOT_OWNED, "Not owned: " + SKU, null));
	}
}

public class AndroidInventory
{
	public List<GoogleProductTemplate> products = new List<GoogleProductTemplate>();
	internal HashSet<string> paid = new HashSet<string>();

	public bool IsProductPurchased(string SKU) { return paid.Contains(SKU); }
}

public class BillingResult
{
	public int response;
	public string message;
	public GooglePurchaseTemplate purchase;

	public BillingResult(int response, string message, GooglePurchaseTemplate purchase)
	{
		this.response = response;
		this.message = message;
		this.purchase = purchase;
	}

	public bool isSuccess { get { return response == 0; } }
}

public class GoogleProductTemplate
{
	public string title;
}

public class GooglePurchaseTemplate
{
	public string SKU;
}

public static class AndroidMessage
{
	// A device dialog: logged.
	public static void Create(string title, string message) { Debug.Log("Dialog " + title + ": " + message); }
}
