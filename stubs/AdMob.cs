// Stand-in for the banner-ad plugin: no ad network can be reached here. Banner requests and
// hides are recorded and printed; a requested banner is reported as received at once.
using System;
using UnityEngine;

public static class AdMobPlugin
{
	public static event Action ReceivedAd;

	public static void RequestBannerAd(bool isTesting)
	{
		Engine.Print("[admob] request banner" + (isTesting ? " (test ads)" : string.Empty));
		if (ReceivedAd != null) ReceivedAd();
	}

	public static void HideBannerView() { Engine.Print("[admob] hide banner"); }
}
