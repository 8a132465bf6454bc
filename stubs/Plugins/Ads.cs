// Stand-in for the AdMob plug-in's interstitial and video ad scripts: an ad service where an ad loads at once and
// showing it logs it as shown and closed.
using UnityEngine;

public class AdMobPluginInterstitial : AdStandIn
{
	public static AdMobPluginInterstitial instance;
	void Awake() { instance = this; }
}

public class AdmobPluginVideo : AdStandIn
{
	public static AdmobPluginVideo instance;
	void Awake() { instance = this; }
}

public class AdStandIn : MonoBehaviour
{
	// One-shot flags that the game reads and clears.
	public bool Adloaded;
	public bool AdClosed;
	// The loaded ad's id, null when none is loaded.
	string ad;

	public void CreateIntestitialAd(string id)
	{
		ad = id;
		Adloaded = true;
		Debug.Log("Ad loaded: " + id);
	}

	public void showIntestitialAd()
	{
		if (ad == null) return;
		Debug.Log("Ad shown and closed: " + ad);
		ad = null;
		Adloaded = false;
		AdClosed = true;
	}

	public void destroy() { ad = null; Adloaded = false; }
}
