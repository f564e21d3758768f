// Billing, ads, social, banners and the saved game, through the scenes, the billing stand-in and
// the lines the plugin stand-ins record. Purchases come only from GoogleIAB.addTestPurchase.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class ServicesTests : GameTest, IDisposable
{
	/// <summary>
	/// Read once, before any test changes it, so that Dispose can put back this machine's real
	/// memory size after each test.
	/// </summary>
	static readonly int memorySize = SystemInfo.systemMemorySize;

	// A phone with enough memory for the start video, whatever this machine has
	public ServicesTests()
	{
		// xUnit builds a new instance for each test, so every test starts at 1024.
		// StartAdOnceTheInventoryIsReady replaces it with its own 512 or 511.
		SystemInfo.systemMemorySize = 1024;
	}

	/// <summary>
	/// Runs after each test. It undoes the constructor's memory size and sets GameManager.isPC back
	/// to false, so neither value carries into the next test.
	/// </summary>
	public void Dispose()
	{
		SystemInfo.systemMemorySize = memorySize;
		GameManager.isPC = false;
	}

	/// <summary>Purchase flags, unlocks past the free ones and gems, in one line.</summary>
	static string Owned()
	{
		// Stats is read once, and every count below comes from that one object.
		PlayerManager.CStats s = Stats;
		List<string> owned = new List<string>();
		if (GameManager.settings.bNoAds) owned.Add("no ads");
		if (GameManager.settings.bGemsDoubler) owned.Add("doubler");
		if (GameManager.settings.bUnlockAll) owned.Add("all");
		// Range(1, maxScenes - 1) yields 1 to maxScenes - 1 and leaves out scene 0. For example,
		// unlock_all_chapters lists as "scenes 5 10 15 20".
		int[] scenes = Enumerable.Range(1, GameManager.maxScenes - 1).Where(s.GetUnlockedScene).ToArray();
		if (scenes.Length > 0) owned.Add("scenes " + string.Join(" ", scenes));
		// Spells also start at 1 and stop before Total, so eleven spells list as 1 to 11.
		int[] spells = Enumerable.Range(1, (int)PlayerManager.eSpells.Total - 1).Where(s.GetUnlockedSpell).ToArray();
		if (spells.Length > 0) owned.Add("spells " + string.Join(" ", spells));
		// Zero gems add nothing. So when nothing is owned the result is "", and the consume tests
		// depend on that.
		if (s.GetGems() != 0) owned.Add("gems " + s.GetGems());
		// The parts always come in this order: flags, then scenes, then spells, then gems. That is
		// why a spell and a gem pack read "spells 6, gems 10000".
		return string.Join(", ", owned);
	}

	static List<string> Lines(string prefix)
	{
		// Log order is kept. ToList takes the matching lines as they are at the time of the call.
		return Engine.Log.Where(l => l.StartsWith(prefix)).ToList();
	}

	/// <summary>The scores sent, "score board" each, in order.</summary>
	static string Submitted()
	{
		// The 22 characters cut are exactly the "[heyzap] submit score " prefix. For example,
		// "[heyzap] submit score 1,234 to leaderboard 'L77'" becomes "1,234 L77".
		return string.Join(", ", Lines("[heyzap] submit score ").Select(l => l.Substring(22).Replace(" to leaderboard '", " ").TrimEnd('\'')));
	}

	static string[] Unlocked()
	{
		// Single throws unless exactly one unlock line was logged. So each caller expects all
		// achievements to go out in one call.
		string line = Lines("[heyzap] unlock achievements ").Single();
		// Searching for '[' from index 1 skips the bracket of "[heyzap]" and finds the list's own
		// bracket. Then "[1Uo, 1Uk]" splits into two ids, and "[]" gives an empty array because of
		// RemoveEmptyEntries.
		return line.Substring(line.IndexOf('[', 1) + 1).TrimEnd(']').Split(new[] { ", " }, StringSplitOptions.RemoveEmptyEntries);
	}

	/// <summary>From the level's PreScene: play, pause with the back key, then exit.</summary>
	static void ExitFromPause()
	{
		GoTo("Button_Play", MenuManager.eMenuScreen.Game);
		Host.Back();
		// The half second lets the back key take effect before the screen is checked.
		Host.Wait(0.5f);
		Assert.Equal(MenuManager.eMenuScreen.Pause, MenuManager.currentScreen);
		Press("Button_Exit");
	}

	static void DebugStore()
	{
		// Set before MainMenu so that the store opens with its debug panel.
		GameManager.settings.debugInfo = true;
		MainMenu();
		// Without the start video, the buttons come after the logo's ten seconds
		if (GameManager.settings.bNoAds) Host.Wait(10);
		GoTo("Button_Buy", MenuManager.eMenuScreen.Store);
	}

	// ---- 25. Billing -------------------------------------------------------------------------

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void PhoneQueriesTheWholeProductTableAtStartWhenBillingIsOn(bool billing)
	{
		// With billing off, the game must write no billing line at all. With billing on, it must
		// write exactly these two, in this order.
		GameManager.settings.InAppBilling = billing;
		MainMenu();

		string[] lines = { "[billing] init: billing supported (unpaid stand-in)", "[billing] query inventory of 25 products: 0 purchases" };
		Assert.Equal(billing ? lines : new string[0], Lines("[billing]"));
		// The inventory query counts as ready only when billing was on.
		Assert.Equal(billing, IABPluginManager.IsQueryReady());
	}

	[Theory]
	[InlineData("no_ads", "no ads")]
	[InlineData("gems_doubler", "doubler")]
	[InlineData("gems_pack_1000", "gems 1000")]
	[InlineData("gems_pack_5000", "gems 5000")]
	[InlineData("gems_pack_10000", "gems 10000")]
	[InlineData("gems_pack_25000", "gems 25000")]
	[InlineData("gems_pack_100000", "gems 100000")]
	[InlineData("unlock_all_chapters", "scenes 5 10 15 20")]
	[InlineData("unlock_all_spells", "spells 1 2 3 4 5 6 7 8 9 10 11")]
	[InlineData("unlock_all", "no ads, all, scenes 5 10 15 20, spells 1 2 3 4 5 6 7 8 9 10 11")]
	[InlineData("fire_ball_spell", "spells 1")]
	[InlineData("fire_wall_spell", "spells 2")]
	[InlineData("lightning_ball_spell", "spells 3")]
	[InlineData("lightning_bolt_spell", "spells 4")]
	[InlineData("rainbow_ball_spell", "spells 5")]
	[InlineData("whirlwind_spell", "spells 6")]
	[InlineData("black_hole_spell", "spells 7")]
	[InlineData("slowdown_spell", "spells 8")]
	[InlineData("paralysis_spell", "spells 9")]
	[InlineData("shield_spell", "spells 10")]
	[InlineData("force_shield_spell", "spells 11")]
	[InlineData("chapter_ii_the_cemetery", "scenes 5")]
	[InlineData("chapter_iii_the_forest", "scenes 10")]
	[InlineData("chapter_iv_the_cave", "scenes 15")]
	[InlineData("chapter_v_the_dungeons", "scenes 20")]
	public void OwnedProductIsAppliedAtStartAndConsumedOnlyIfConsumable(string productId, string owned)
	{
		// Added before the menu starts, so the purchase is found by the start-up inventory query
		// and not by the purchase listener.
		GoogleIAB.addTestPurchase(productId);
		MainMenu();

		Assert.Equal(owned, Owned());
		// Only the five gem packs give a summary that starts with "gems", so only they may be
		// consumed.
		Assert.Equal(owned.StartsWith("gems"), Engine.Log.Contains("[billing] consume " + productId));
		// Unlocks and gems are saved; the purchase flags are not read from the saved game
		GameManager.LoadGameData();
		// Getting the same summary after LoadGameData shows that unlocks and gems were saved at
		// start-up, and that loading leaves the flags set.
		Assert.Equal(owned, Owned());
	}

	[Fact]
	public void ListenerGrantsPurchasesMadeWhilePlaying()
	{
		MainMenu();

		// These purchases arrive after the menu is up, so they reach the game through the
		// listener.
		GoogleIAB.addTestPurchase("gems_pack_10000");
		GoogleIAB.addTestPurchase("whirlwind_spell");

		Assert.Equal("spells 6, gems 10000", Owned());
		Assert.Contains("[billing] consume gems_pack_10000", Engine.Log);
		// Both grants are written to PlayerPrefs at once. Whirlwind is spell 6 in the product
		// table above.
		Assert.Equal(10000, PlayerPrefs.GetInt("Gems", 0));
		Assert.Equal(1, PlayerPrefs.GetInt("UnlockedSpell6", 0));
	}

	[Theory]
	[InlineData("no_ads")]
	[InlineData("gems_doubler")]
	[InlineData("unlock_all_chapters")]
	[InlineData("unlock_all_spells")]
	[InlineData("unlock_all")]
	[InlineData("fire_ball_spell")]
	[InlineData("lightning_bolt_spell")]
	[InlineData("force_shield_spell")]
	[InlineData("chapter_ii_the_cemetery")]
	[InlineData("chapter_iii_the_forest")]
	[InlineData("chapter_iv_the_cave")]
	[InlineData("chapter_v_the_dungeons")]
	public void ConsumingANonConsumableTakesBackWhatItGave(string productId)
	{
		GoogleIAB.addTestPurchase(productId);
		DebugStore();
		// This guard proves the purchase granted something first. Otherwise the empty checks below
		// would pass with nothing to take back.
		Assert.NotEqual("", Owned());

		// Each owned product gets a debug button labelled "Consume: " plus its product id.
		Press("Consume: " + productId);

		Assert.Contains("[billing] consume " + productId, Engine.Log);
		Assert.Equal("", Owned());
		GameManager.LoadGameData();
		// Still empty after reloading, so the take-back was saved and not only made in memory.
		Assert.Equal("", Owned());
	}

	[Fact]
	public void DebugStorePanelShowsFlagsAndPurchases()
	{
		GameManager.settings.debugInfo = true;
		GoogleIAB.addTestPurchase("gems_doubler");
		MainMenu();
		// The panel text is not on the main menu. It shows only in the store.
		Assert.False(Shows("Total Purchases"));

		GoTo("Button_Buy", MenuManager.eMenuScreen.Store);

		// Gems read 0 because the doubler sets a flag and adds no gems.
		Assert.True(Shows("Gems: 0  /  NoAds: False  /  GemsDoubler: True  /  UnlockAll: False"));
		Assert.True(Shows("Total Skus: 0"));
		Assert.True(Shows("Total Purchases: 1"));
		// The consume button is named after the one owned product.
		foreach (string button in new[] { "Clear PlayerPrefs", "+500 Gems", "+1,000 Gems", "+10,000 Gems", "Consume: gems_doubler" }) Control(button);
	}

	// ---- 26. Ads and social ------------------------------------------------------------------

	[Fact]
	public void ServicesStartAndFetchTheirAds()
	{
		MainMenu();

		// By the time the main menu is up, both the video tag and the rewarded ad report that they
		// are available.
		Assert.True(HZVideoAd.isAvailable("more_games_button"));
		Assert.True(HZIncentivizedAd.isAvailable());
	}

	[Theory]
	[InlineData(true, true, false, 512, "[heyzap] show video 'start_main_menu'")]
	[InlineData(true, true, false, 511, "[heyzap] show interstitial 'start_main_menu_IAD'")]
	[InlineData(false, true, false, 512, null)]
	[InlineData(true, false, false, 512, null)]
	[InlineData(true, true, true, 512, null)]
	public void StartAdOnceTheInventoryIsReady(bool returning, bool billing, bool noAds, int memory, string shown)
	{
		// Replaces the constructor's 1024. With 512 the video plays and with 511 the interstitial
		// plays, so 512 is the smallest size that gets the video.
		SystemInfo.systemMemorySize = memory;
		GameManager.settings.InAppBilling = billing;
		if (noAds) GoogleIAB.addTestPurchase("no_ads");
		if (returning) ReturningPlayer();

		// Launch and two seconds are used here instead of MainMenu, so only what happens at
		// start-up is checked.
		Host.Launch();
		Host.Wait(2);

		// Any line with start_main_menu counts, video or interstitial. So a row with an expected
		// line allows exactly that one and nothing else.
		Assert.Equal(shown == null ? new string[0] : new[] { shown }, Engine.Log.Where(l => l.Contains("start_main_menu")).ToArray());
	}

	[Fact]
	public void ExitInterstitialsAtMostOncePer120Seconds()
	{
		MainMenu();
		// At 115 seconds, leaving the store shows nothing, because the 120 seconds have not
		// passed.
		Host.Wait(115);
		GoTo("Button_Buy", MenuManager.eMenuScreen.Store);
		GoTo("Button_Back", MenuManager.eMenuScreen.Main);
		Assert.Empty(Lines("[heyzap] show interstitial"));

		// Five more seconds make 120. The store exit then shows 'exit_store', and the settings
		// exit straight after shows none, because it comes within 120 seconds of that one.
		Host.Wait(5);
		GoTo("Button_Buy", MenuManager.eMenuScreen.Store);
		GoTo("Button_Back", MenuManager.eMenuScreen.Main);
		GoTo("Button_Settings", MenuManager.eMenuScreen.Settings);
		GoTo("Button_Back", MenuManager.eMenuScreen.Main);

		Assert.Equal(new[] { "[heyzap] show interstitial 'exit_store'" }, Lines("[heyzap] show interstitial"));
	}

	[Theory]
	[InlineData("Button_Spells", MenuManager.eMenuScreen.Spells, "exit_spells")]
	[InlineData("Button_Settings", MenuManager.eMenuScreen.Settings, "exit_settings")]
	[InlineData("Button_Help", MenuManager.eMenuScreen.GameHelp, "exit_help")]
	[InlineData("Button_Play", MenuManager.eMenuScreen.ChapterSel, null)]
	public void LeavingAScreenAfter120SecondsShowsItsInterstitial(string button, MenuManager.eMenuScreen screen, string tag)
	{
		MainMenu();
		// 121 seconds is past the limit, so the first exit from each screen may show its ad. Going
		// back from chapter select shows none.
		Host.Wait(121);

		GoTo(button, screen);
		GoTo("Button_Back", MenuManager.eMenuScreen.Main);

		Assert.Equal(tag == null ? new string[0] : new[] { "[heyzap] show interstitial '" + tag + "'" }, Lines("[heyzap] show interstitial"));
	}

	[Fact]
	public void CompletedRewardedVideoGives100GemsAndTheDialog()
	{
		MainMenu();
		// The free gems button is pressed on the chapter select screen.
		GoTo("Button_Play", MenuManager.eMenuScreen.ChapterSel);

		Press("Button_FreeGems");

		Assert.Contains("[heyzap] show rewarded video 'default'", Engine.Log);
		// The player starts with no gems, so exactly 100 were granted, and the same 100 were saved
		// to PlayerPrefs.
		Assert.Equal(100, Stats.GetGems());
		Assert.Equal(100, PlayerPrefs.GetInt("Gems", 0));
		Assert.Equal(MenuManager.eDialog.FreeGems, MenuManager.dialog.current);
	}

	[Fact]
	public void ExitFromALevelSubmitsOverallChapterAndSceneBoards()
	{
		// HighScore5 and HighScore6 are two scenes of the same chapter. The level played is index
		// 6.
		PlayerPrefs.SetInt("HighScore0", 50);
		PlayerPrefs.SetInt("HighScore5", 100);
		PlayerPrefs.SetInt("HighScore6", 1234);
		Level(SceneData.eScene.Scene_VII);

		ExitFromPause();

		// 1,384 is 50 + 100 + 1,234, the sum of all three scores. 1,334 is 100 + 1,234 and leaves
		// out HighScore0. 1,234 is the played scene's own score.
		Assert.Equal("1,384 L7S, 1,334 LtV, 1,234 L77", Submitted());
		Assert.Equal(MenuManager.eDialog.BackToMenu, MenuManager.dialog.current);
	}

	[Fact]
	public void ExitFromALevelUnlocksAchievementsFromTheStats()
	{
		// 1,000 kills is past ZombieKiller's 500 (1Uo), and 1,000 gems is past Chest's 999 (1Uk),
		// as the thresholds test below shows.
		PlayerPrefs.SetInt("KilledZombiesAch", 1000);
		PlayerPrefs.SetInt("Gems", 1000);
		Level(SceneData.eScene.Scene_III);

		ExitFromPause();

		string[] ids = Unlocked();
		Assert.Contains("1Uo", ids);
		Assert.Contains("1UC", ids);
		Assert.Contains("1Uk", ids);
		Assert.DoesNotContain("1UG", ids);
		// At 1,000 kills the saved flag shows ZombieDestroyer unlocked and ZombieTerror still
		// locked.
		Assert.Equal(1, PlayerPrefs.GetInt("UnlockedAchievement" + (int)PlayerManager.eAchievements.ZombieDestroyer, 0));
		Assert.Equal(0, PlayerPrefs.GetInt("UnlockedAchievement" + (int)PlayerManager.eAchievements.ZombieTerror, 0));
	}

	[Theory]
	[InlineData(SceneData.eScene.Scene_VI, "HighScore7", 300, "300 L7S, 300 LtV")]
	[InlineData(SceneData.eScene.Scene_XXV, "HighScore24", 2000, "2,000 L7S, 2,000 Lte, 2,000 LbN")]
	[InlineData(SceneData.eScene.Scene_I, "HighScore0", 0, "")]
	// The sandbox with no score of its own (a sandbox score goes to Scene I's board: reported)
	[InlineData(SceneData.eScene.Sandbox, "HighScore0", 70, "70 L7S")]
	public void LeaderboardsGetTheirBestScoresAndNoZeros(SceneData.eScene scene, string key, int score, string submitted)
	{
		PlayerPrefs.SetInt(key, score);
		MainMenu();

		// Called straight with the scene index, not from a level exit.
		HeyzapManager.SubmitLeaderboards((int)scene);

		Assert.Equal(submitted, Submitted());
	}

	[Theory]
	[InlineData("KilledZombiesAch", 499, PlayerManager.eAchievements.ZombieKiller, "1Uo", false)]
	[InlineData("KilledZombiesAch", 500, PlayerManager.eAchievements.ZombieKiller, "1Uo", true)]
	[InlineData("KilledZombiesAch", 24999, PlayerManager.eAchievements.ZombieTerminator, "1ni", false)]
	[InlineData("KilledZombiesAch", 25000, PlayerManager.eAchievements.ZombieTerminator, "1ni", true)]
	[InlineData("KilledMonstersAch", 99, PlayerManager.eAchievements.MonsterKiller, "1n3", false)]
	[InlineData("KilledMonstersAch", 500, PlayerManager.eAchievements.MonsterTerminator, "1ng", true)]
	[InlineData("KilledWitchesAch", 100, PlayerManager.eAchievements.WitchKiller, "1nt", true)]
	[InlineData("KilledWitchesAch", 499, PlayerManager.eAchievements.WitchTerminator, "1n8", false)]
	[InlineData("Gems", 999, PlayerManager.eAchievements.Chest, "1Uk", false)]
	[InlineData("Gems", 20000, PlayerManager.eAchievements.TheRichest, "1nS", true)]
	public void AchievementThresholds(string key, int value, PlayerManager.eAchievements achievement, string id, bool unlocked)
	{
		// The rows sit just below and at a limit: 499 against 500, and 24,999 against 25,000. This
		// pins down where each achievement switches on.
		PlayerPrefs.SetInt(key, value);
		MainMenu();

		HeyzapManager.CheckAchievements();

		Assert.Equal(unlocked, Unlocked().Contains(id));
		// The saved flag key is "UnlockedAchievement" followed by the enum's number.
		Assert.Equal(unlocked ? 1 : 0, PlayerPrefs.GetInt("UnlockedAchievement" + (int)achievement, 0));
	}

	[Fact]
	public void OfflineExitSubmitsNothing()
	{
		PlayerPrefs.SetInt("HighScore6", 1234);
		PlayerPrefs.SetInt("KilledZombiesAch", 500);
		Level(SceneData.eScene.Scene_VII);
		// Set after the level has loaded, so only the exit runs without a network.
		Application.internetReachability = NetworkReachability.NotReachable;

		ExitFromPause();

		Assert.Equal(MenuManager.eDialog.BackToMenu, MenuManager.dialog.current);
		// The check covers the whole log, so no heyzap line is written at any point in this test.
		Assert.Empty(Lines("[heyzap]"));
	}

	[Fact]
	public void PCStartsNoServices()
	{
		PlayerPrefs.SetInt("HighScore0", 500);
		ReturningPlayer();
		// Set before the menu is built, so the services are never started.
		Application.platform = RuntimePlatform.WindowsPlayer;
		Scenes.BuildMainMenu();
		Host.Wait(0.5f);

		Press("Button_Leaderboards");
		// These are called directly as well as through the button. Neither path may log anything.
		HeyzapManager.SubmitLeaderboards(0);
		HeyzapManager.CheckAchievements();

		Assert.DoesNotContain(Engine.Log, l => l.StartsWith("[billing]") || l.StartsWith("[heyzap]") || l.StartsWith("[admob]"));
		Assert.False(IABPluginManager.IsQueryReady());
		Assert.False(HZIncentivizedAd.isAvailable());
	}

	// ---- 27. Banner ads ----------------------------------------------------------------------

	[Fact]
	public void BannerRequestedOnArrivalAndOnMainMenuButtons()
	{
		MainMenu();
		// One banner request is made on arriving at the menu.
		Assert.Single(Lines("[admob] request banner"));

		GoTo("Button_Settings", MenuManager.eMenuScreen.Settings);
		GoTo("Button_Back", MenuManager.eMenuScreen.Main);
		Press("Button_Leaderboards");

		// The count goes from one to three over the settings round trip and the leaderboards
		// press.
		Assert.Equal(3, Lines("[admob] request banner").Count);
	}

	[Fact]
	public void NoAdsOwnedAtLaunchRequestsNoBannerAndHidesLaterOnes()
	{
		GoogleIAB.addTestPurchase("no_ads");
		MainMenu();
		// With no-ads owned from launch, no request is made on arrival.
		Assert.Empty(Lines("[admob] request banner"));

		// Ten seconds pass so the menu buttons can be pressed.
		Host.Wait(10);
		GoTo("Button_Settings", MenuManager.eMenuScreen.Settings);

		// Taking the last two lines shows that a later request is still sent but is hidden
		// straight away.
		Assert.Equal(new[] { "[admob] request banner", "[admob] hide banner" }, Lines("[admob]").Skip(Lines("[admob]").Count - 2));
	}

	[Fact]
	public void BuyingNoAdsHidesTheBanner()
	{
		MainMenu();

		GoogleIAB.addTestPurchase("no_ads");

		// Buying no-ads during play hides the banner at once and sets the flag.
		Assert.Equal("[admob] hide banner", Lines("[admob]").Last());
		Assert.True(GameManager.settings.bNoAds);
	}

	[Fact]
	public void BannerHiddenAndUnhookedBeforeALevelLoads()
	{
		MainMenu();
		GoTo("Button_Help", MenuManager.eMenuScreen.GameHelp);
		Press("Button_Play", 1);

		// Position of the level load in the log. Only admob lines written before it are searched.
		int load = Engine.Log.IndexOf("[engine] load level Sandbox");
		Assert.Equal("[admob] hide banner", Engine.Log.Take(load).Last(l => l.StartsWith("[admob]")));
		// A banner arriving in the level once no-ads is owned finds no handler
		GoogleIAB.addTestPurchase("no_ads");
		int hides = Lines("[admob] hide banner").Count;
		AdMobPlugin.RequestBannerAd(false);
		// Equal counts before and after the request mean that no hide line came from it.
		Assert.Equal(hides, Lines("[admob] hide banner").Count);
	}

	// ---- 28. Saved game ----------------------------------------------------------------------

	[Fact]
	public void GemsUnlocksScoresAndSettingsSurviveSaveAndLoad()
	{
		// Scene VIII is index 7, which the high score and stars are later read from.
		Level(SceneData.eScene.Scene_VIII);
		Stats.AddGems(2500);
		Stats.SetUnlockedScene(8, true, false);
		Stats.SetUnlockedSpell((int)PlayerManager.eSpells.Slowdown, true, false);
		Stats.score = 4321;
		Stats.stars = 2;
		GameManager.settings = new GameManager.CSettings { bGameRated = true, bZombieFont = false, bWideAngleView = true, bAmbientSound = false, bHeartAndBreathing = false, soundVolume = 0.25f, visualQuality = GameManager.eQuality.Low, physicsQuality = GameManager.eQuality.Medium, language = LanguageManager.eLanguageSupported.Italian };
		// Saves the score and stars for the current level. The later checks read them back at
		// index 7.
		PlayerManager.SetHighScore();

		// Changed in memory, then read back
		Stats.AddGems(100);
		// These changes stay in memory only. The reload must bring back the values from before
		// them.
		Stats.SetUnlockedScene(8, false, false);
		Stats.SetUnlockedSpell((int)PlayerManager.eSpells.Slowdown, false, false);
		GameManager.settings = new GameManager.CSettings();
		GameManager.LoadGameData();

		// 2500 and not 2600, so the extra 100 gems were never saved.
		Assert.Equal("scenes 8, spells 8, gems 2500", Owned());
		Assert.Equal(4321, Stats.GetHighScoreScene(7));
		Assert.Equal(2, Stats.GetStarsScene(7));
		GameManager.CSettings s = GameManager.settings;
		// The invariant culture keeps 0.25 from being written as "0,25" on machines with another
		// locale.
		Assert.Equal("True False True False False 0.25 Low Medium Italian", string.Join(" ", s.bGameRated, s.bZombieFont, s.bWideAngleView, s.bAmbientSound, s.bHeartAndBreathing, s.soundVolume.ToString(System.Globalization.CultureInfo.InvariantCulture), s.visualQuality, s.physicsQuality, s.language));
	}

	[Fact]
	public void DebugPanelAddsGemsAndClearsTheSavedGame()
	{
		DebugStore();

		Press("+500 Gems");
		Press("+1,000 Gems");
		Press("+10,000 Gems");
		// 500 + 1,000 + 10,000 = 11,500, and the same total is saved.
		Assert.Equal(11500, Stats.GetGems());
		Assert.Equal(11500, PlayerPrefs.GetInt("Gems", 0));

		Press("Clear PlayerPrefs");
		Assert.Equal(0, Stats.GetGems());
		Assert.False(PlayerPrefs.HasKey("Gems"));
		// Clearing removes the saved gems and makes the game count as launched for the first time
		// again.
		Assert.True(GameManager.bFirstTimeLaunched);
	}
}
