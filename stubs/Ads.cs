// Stand-in for the ads and social plugin: no ad network or social service can be reached here.
// fetch makes a tag available; show uses it up and tells the display listener "show", then
// "hide" (a rewarded video also tells "incentivized_result_complete"). Leaderboards,
// achievements, scores and checkins are recorded and printed, one line each.
using UnityEngine;

public static class Heyzap
{
	public const int FLAG_NO_OPTIONS = 0;

	public static void start(int options) { }
	public static void checkin() { Engine.Print("[heyzap] checkin"); }
	public static void showLeaderboards(string levelId) { Engine.Print("[heyzap] show leaderboard '" + levelId + "'"); }
	public static void showAchievements() { Engine.Print("[heyzap] show achievements"); }
	public static void submitScore(int score, string displayScore, string levelId) { Engine.Print("[heyzap] submit score " + displayScore + " to leaderboard '" + levelId + "'"); }
	public static void unlockAchievements(string[] achievementIds) { Engine.Print("[heyzap] unlock achievements [" + string.Join(", ", achievementIds) + "]"); }
}

public static class HeyzapAds
{
	public const int FLAG_NO_OPTIONS = 0;

	public delegate void AdDisplayListener(string adState, string tag);

	internal static AdDisplayListener listener;
	internal static readonly System.Collections.Generic.HashSet<string> available = new System.Collections.Generic.HashSet<string>();

	public static void start(int options) { }
	public static void setDisplayListener(AdDisplayListener displayListener) { listener = displayListener; }

	internal static void Fetch(string kind, string tag) { available.Add(kind + ":" + tag); }

	/// <summary>
	/// Unlike the real SDK, whose ad callbacks arrive later from the native side, this stub calls
	/// the listener synchronously inside show, so "show", any reward and "hide" have all been
	/// handled before show returns.
	/// </summary>
	internal static void Show(string kind, string tag, bool rewarded)
	{
		if (!available.Remove(kind + ":" + tag))
		{
			Engine.Print("[heyzap] " + kind + " '" + tag + "' not available");
			Tell("failed", tag);
			return;
		}
		Engine.Print("[heyzap] show " + kind + " '" + tag + "'");
		Tell("show", tag);
		if (rewarded) Tell("incentivized_result_complete", tag);
		Tell("hide", tag);
	}

	static void Tell(string state, string tag) { if (listener != null) listener(state, tag); }
}

public static class HZVideoAd
{
	public static void fetch(string tag) { HeyzapAds.Fetch("video", tag); }
	public static void show(string tag) { HeyzapAds.Show("video", tag, false); }
	public static bool isAvailable(string tag) { return HeyzapAds.available.Contains("video:" + tag); }
}

public static class HZInterstitialAd
{
	public static void fetch(string tag) { HeyzapAds.Fetch("interstitial", tag); }
	public static void show(string tag) { HeyzapAds.Show("interstitial", tag, false); }
}

public static class HZIncentivizedAd
{
	const string tag = "default";

	public static void fetch() { HeyzapAds.Fetch("rewarded video", tag); }
	public static void show() { HeyzapAds.Show("rewarded video", tag, true); }
	public static bool isAvailable() { return HeyzapAds.available.Contains("rewarded video:" + tag); }
}
