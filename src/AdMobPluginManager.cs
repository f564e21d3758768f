using UnityEngine;

/// <summary>
/// The banner ad of the main menu: requested on arrival unless no-ads is owned, hidden when it is
/// bought and before a level loads.
/// </summary>
public class AdMobPluginManager : MonoBehaviour
{
	// Ask the network for test banners
	public static bool sIsTesting;

	void Start()
	{
		if (GameManager.isPC || !GameManager.settings.AdMob || !GameManager.OnMainMenu()) return;
		RegisterAdMobEvents();
		if (!GameManager.settings.bNoAds)
			AdMobPlugin.RequestBannerAd(sIsTesting);
	}

	public static void Hide()
	{
		if (GameManager.isPC || !GameManager.settings.AdMob) return;
		AdMobPlugin.HideBannerView();
	}

	static void RegisterAdMobEvents()
	{
		UnregisterAdMobEvents();
		AdMobPlugin.ReceivedAd += ReceivedAd;
	}

	public static void UnregisterAdMobEvents()
	{
		AdMobPlugin.ReceivedAd -= ReceivedAd;
	}

	// A banner that arrives once no-ads is owned is not shown
	static void ReceivedAd()
	{
		if (GameManager.settings.bNoAds)
			AdMobPlugin.HideBannerView();
	}
}
