// A level's menus: the screen before it (titles, challenges, advantages), the results and their
// details after it, the pause screen and the sandbox's tutorial tips. The level code that plays a
// run is not here: a test sets the run's counters and ends the run as that code would.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test gets a fresh world from the GameTest constructor, so a test can set PlayerPrefs before
/// loading a level and read the saved values back afterwards.
/// </summary>
public class LevelTests : GameTest
{
	/// <summary>A level past its PreScene: Play pressed, the run going on.</summary>
	static void Playing(SceneData.eScene scene)
	{
		Level(scene);
		Press("Button_Play");
		// Checked here so that a level that never leaves PreScene fails in the helper rather than
		// later in a confusing assertion.
		Assert.Equal(MenuManager.eMenuScreen.Game, MenuManager.currentScreen);
	}

	/// <summary>The end of a run, as the level code reaches the results screen.</summary>
	static void EndRun()
	{
		// Called directly, as the level code would call it at the end of a run. The 0.5 s wait
		// matches Press's default and lets the screen change finish before anything is read.
		MenuManager.ChangeCurrentScreen(MenuManager.eMenuScreen.PostScene);
		Host.Wait(0.5f);
		Assert.Equal(MenuManager.eMenuScreen.PostScene, MenuManager.currentScreen);
	}

	/// <summary>Every counter of the run set high enough for any "at least" challenge, none used up.</summary>
	static void StrongRun()
	{
		// Only the "at least" counters are raised. lifeLost, forceUsed and spellsUsed stay at the
		// 0 the fixture set, so every "less than" challenge also holds unless a test overrides one
		// of them.
		Stats.wavesCompleted = 20;
		Stats.maxWavesUnwounded = 10;
		Stats.killedZombies = 1000;
		Stats.killedMonsters = 20;
		Stats.killedWitches = 20;
		Stats.potionsCollected = 10;
		Stats.lifeCollected = 1000;
		Stats.forceCollected = 1000;
		Stats.gemsCollected = 1000;
		Stats.stars = 3;
		Stats.score = 50000;
	}

	static bool Has(string text)
	{
		// An exact match, unlike Shows in the fixture, which matches substrings. For example,
		// "800" would not match a label reading "1,800".
		return Engine.Gui.Any(d => d.kind == "label" && d.text == text);
	}

	/// <summary>The text drawn next after a label (each text is drawn twice, shadow and text).</summary>
	static GUI.Drawn After(string label)
	{
		// Only labels are searched, so a button whose text equals the label cannot be taken as the
		// value.
		var labels = Engine.Gui.Where(d => d.kind == "label").ToList();
		int i = labels.FindIndex(d => d.text == label);
		Assert.True(i >= 0, "no label " + label);
		// Skip(i) keeps the label itself and its shadow copy, and First passes over both. For
		// example, "HIGH SCORE:", "HIGH SCORE:", " 12,345" gives " 12,345". First throws if
		// nothing different follows the label.
		return labels.Skip(i).First(d => d.text != label);
	}

	static bool HasButton(string style)
	{
		// Matches by style alone and only for buttons, so a dimmed, non-button drawing of the same
		// control does not count.
		return Engine.Gui.Any(d => d.kind == "button" && d.style == style);
	}

	static int Stars()
	{
		// The GUI stub records a texture's name in the text field, so this counts the active star
		// icons drawn this frame.
		return Engine.Gui.Count(d => d.kind == "texture" && d.text == "IconStarActive");
	}

	static int Count(string line)
	{
		// Exact line equality, unlike Logged's substring test, so it can prove something happened
		// exactly once.
		return Engine.Log.Count(l => l == line);
	}

	// 20. Before a level

	[Fact]
	public void PreSceneShowsTitlesChallengesHighScoreAndStars()
	{
		PlayerPrefs.SetInt("Gems", 3000);
		// The keys count scenes from 0: Scene_VII uses HighScore6 and Stars6, as Scene_I uses
		// HighScore0 in later tests.
		PlayerPrefs.SetInt("HighScore6", 12345);
		PlayerPrefs.SetInt("Stars6", 2);
		Level(SceneData.eScene.Scene_VII);

		Assert.Equal(MenuManager.eMenuScreen.PreScene, MenuManager.currentScreen);
		Assert.True(GameManager.GamePaused());
		// 3000 gems are shown with a thousands separator.
		Assert.True(Has("3,000"));
		Assert.True(Has("CHAPTER II: THE CEMETERY"));
		Assert.True(Has("SCENE VII: MANY GRAVES"));
		Assert.True(Has("STAY ALIVE FOR AT LEAST 12 WAVES"));
		Assert.True(Has("STAY UNWOUNDED FOR AT LEAST 3 WAVES (CONTINUOUSLY)"));
		Assert.True(Has("COLLECT AT LEAST 6 POTIONS"));
		Assert.Equal(" 12,345", After("HIGH SCORE:").text);
		Assert.Equal(2, Stars());
	}

	[Fact]
	public void PreSceneAdvantagesAreBoughtAndRefundedWithGems()
	{
		PlayerPrefs.SetInt("Gems", 4000);
		Level(SceneData.eScene.Scene_I);

		// The running total is checked after every press, so a wrong price shows on the advantage
		// that caused it. 4000 less the prices of all advantages must leave exactly 500.
		int gems = 4000;
		foreach (PlayerManager.sAdvData adv in PlayerManager.advData.ToList())
		{
			Press(adv.strStyle);
			gems -= adv.priceGems;
			Assert.Equal(gems, Stats.GetGems());
		}
		Assert.Equal(500, gems);
		Assert.True(PlayerManager.advData.All(a => a.bActive));
		Assert.True(Has("500"));
		Assert.True(Logged("[sound] UI_Toggle_Button_On"));

		// A second press on each toggle turns it off and refunds its price, bringing the total
		// back to 4000.
		foreach (PlayerManager.sAdvData adv in PlayerManager.advData.ToList()) Press(adv.strStyle);
		Assert.Equal(4000, Stats.GetGems());
		Assert.True(PlayerManager.advData.All(a => !a.bActive));
		Assert.True(Logged("[sound] UI_Toggle_Button_Off"));
	}

	[Fact]
	public void PreScenePlayStartsTheRunAndSavesTheGemsSpent()
	{
		PlayerPrefs.SetInt("Gems", 1200);
		Level(SceneData.eScene.Scene_III);
		Press("Button_AdvHitHarder");

		Press("Button_Play");

		Assert.Equal(MenuManager.eMenuScreen.Game, MenuManager.currentScreen);
		Assert.False(GameManager.GamePaused());
		Assert.True(HasButton("Button_Pause"));
		// 1200 less 200 means HitHarder cost 1000 gems. The value is read from PlayerPrefs, so the
		// spend is written to the saved game, not just held in Stats.
		Assert.Equal(200, PlayerPrefs.GetInt("Gems", -1));
		// The saved value 2 matches Scene_III's index when Scene_I counts as 0.
		Assert.Equal(2, PlayerPrefs.GetInt("OpeningScenePlay", -1));
		Assert.True(Logged("[analytics] Gems:Buy:Advantage:HitHarder"));
	}

	[Theory]
	[InlineData("Button_Leaderboards", "[heyzap] show leaderboard 'L7U'")]
	[InlineData("Button_Achievements", "[heyzap] show achievements")]
	public void PreSceneSocialButtonsOpenTheService(string button, string line)
	{
		Level(SceneData.eScene.Scene_I);

		Press(button);

		// One tap must open the service exactly once and leave the player on PreScene.
		Assert.Equal(1, Count(line));
		Assert.Equal(MenuManager.eMenuScreen.PreScene, MenuManager.currentScreen);
	}

	[Theory]
	[InlineData("Button_Spells", MenuManager.eMenuScreen.Spells)]
	[InlineData("Button_Settings", MenuManager.eMenuScreen.Settings)]
	[InlineData("Button_Help", MenuManager.eMenuScreen.GameHelp)]
	[InlineData("Button_Buy", MenuManager.eMenuScreen.Store)]
	public void PreSceneButtonsOpenTheirScreenAndBackReturns(string button, MenuManager.eMenuScreen screen)
	{
		Level(SceneData.eScene.Scene_I);

		// GoTo checks the screen after each tap, so both directions are verified.
		GoTo(button, screen);
		GoTo("Button_Back", MenuManager.eMenuScreen.PreScene);
		Assert.True(HasButton("Button_Play"));
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void PreSceneExitAsksThenLoadsTheMainMenu(bool backKey)
	{
		Level(SceneData.eScene.Scene_I);

		// Press already waits after its tap. The extra frame makes sure the back key has been
		// handled before the dialog is read.
		if (backKey) Host.Back(); else Press("Button_Exit");
		Host.Step();
		Assert.Equal(MenuManager.eDialog.BackToMenu, MenuManager.dialog.current);
		Assert.True(Has("BACK TO MAIN MENU.\nARE YOU SURE?"));
		// Nothing is loaded until the dialog is confirmed.
		Assert.False(Logged("[engine] load level"));

		// The longer 1 s wait gives the level load time to be logged.
		Press("Button_OK", 1);
		Assert.True(Logged("[engine] load level MainMenu"));
	}

	// 21. After a level

	[Fact]
	public void ResultsAfterASuccessStoreTheHighScoreSubmitOnceAndAskForARating()
	{
		PlayerPrefs.SetInt("HighScore0", 1000);
		Playing(SceneData.eScene.Scene_I);
		// Scene_I asks for 5 waves, 100 zombies and 3 potions, so 5 and 3 meet the "at least"
		// targets exactly and 120 exceeds its target. 2500 beats the saved 1000.
		Stats.wavesCompleted = 5;
		Stats.killedZombies = 120;
		Stats.potionsCollected = 3;
		Stats.score = 2500;
		Stats.stars = 2;
		// Set by hand, as the level code would set it when the score beats the saved one.
		PlayerManager.bNewHighScore = true;

		EndRun();

		// Each challenge line is followed by the run's own counter in parentheses.
		Assert.Equal(" (5)", After("STAY ALIVE FOR AT LEAST 5 WAVES").text);
		Assert.Equal(" (120)", After("KILL 100 ZOMBIES").text);
		Assert.Equal(" (3)", After("COLLECT AT LEAST 3 POTIONS").text);
		Assert.True(ChallengesManager.chgData.All(c => c.bAchieved));
		Assert.True(Has("YOU'VE FULFILLED ALL CHALLENGES!"));
		Assert.True(Has("2,500"));
		Assert.Equal(2, Stars());
		Assert.True(Has("YOU'VE GOT A NEW HIGH SCORE!"));
		Assert.Equal(2500, PlayerPrefs.GetInt("HighScore0", -1));
		Assert.Equal(2, PlayerPrefs.GetInt("Stars0", -1));
		Assert.True(Logged("[sound] UI_Msg_Scene_Success"));
		// A success opens the rating dialog over the results; the cancel below dismisses it.
		Assert.Equal(MenuManager.eDialog.RateGame, MenuManager.dialog.current);

		// Away to the details and back: nothing is submitted a second time
		Press("Button_Cancel");
		GoTo("Button_Details", MenuManager.eMenuScreen.PostSceneDetails);
		GoTo("Button_Back", MenuManager.eMenuScreen.PostScene);
		// PostScene is entered twice, yet each of the three leaderboards holds one submission of
		// 2,500.
		Assert.Equal(1, Count("[heyzap] submit score 2,500 to leaderboard 'L7S'"));
		Assert.Equal(1, Count("[heyzap] submit score 2,500 to leaderboard 'Ltk'"));
		Assert.Equal(1, Count("[heyzap] submit score 2,500 to leaderboard 'L7U'"));
		Assert.Equal(1, Engine.Log.Count(l => l.StartsWith("[heyzap] unlock achievements")));
	}

	[Fact]
	public void ResultsAfterAFailureKeepTheHighScoreAndAskNothing()
	{
		PlayerPrefs.SetInt("HighScore0", 1000);
		PlayerPrefs.SetInt("Stars0", 1);
		Playing(SceneData.eScene.Scene_I);
		// 40 is below the 100-zombie target, so challenge 1 fails while the 5 waves of challenge 0
		// still hold. 800 is below the saved 1000, so the high score and the one saved star stay.
		Stats.wavesCompleted = 5;
		Stats.killedZombies = 40;
		Stats.potionsCollected = 3;
		Stats.score = 800;

		EndRun();

		Assert.Equal(" (40)", After("KILL 100 ZOMBIES").text);
		Assert.False(ChallengesManager.chgData[1].bAchieved);
		Assert.True(ChallengesManager.chgData[0].bAchieved);
		Assert.True(Has("YOU'VE FAILED..."));
		Assert.True(Has("800"));
		Assert.Equal(" 1,000", After("HIGH SCORE:").text);
		Assert.Equal(1, Stars());
		Assert.Equal(1000, PlayerPrefs.GetInt("HighScore0", -1));
		Assert.True(Logged("[sound] UI_Msg_Scene_Failed"));
		// After a failure no rating dialog is opened.
		Assert.Equal(MenuManager.eDialog.None, MenuManager.dialog.current);
	}

	// Replay reloads the scene (after an interstitial); exit, by button or back key, loads the
	// main menu without one.
	[Theory]
	[InlineData("Button_Replay", "Scene_II", true)]
	[InlineData("Button_Exit", "MainMenu", false)]
	[InlineData(null, "MainMenu", false)]
	public void ResultsLeaveLoadTheirScene(string button, string level, bool interstitial)
	{
		Playing(SceneData.eScene.Scene_II);
		EndRun();

		// A null button stands for the back key.
		if (button == null) Host.Back(); else Press(button);
		Host.Wait(1);

		// Exactly one load: replaying lands on the new scene's PreScene, and exiting lands on the
		// main menu.
		Assert.Equal(1, Count("[engine] load level " + level));
		Assert.Equal(interstitial, Logged("[heyzap] show interstitial 'exit_post_scene'"));
		Assert.Equal(level == "MainMenu" ? MenuManager.eMenuScreen.Main : MenuManager.eMenuScreen.PreScene, MenuManager.currentScreen);
	}

	// 22. Level details

	[Fact]
	public void DetailsShowTheRunInTwoColumnsAndTheGems()
	{
		PlayerPrefs.SetInt("Gems", 1500);
		Playing(SceneData.eScene.Scene_I);
		Stats.score = 4321;
		Stats.wavesCompleted = 4;
		Stats.maxWavesUnwounded = 2;
		Stats.killedZombies = 90;
		Stats.killedMonsters = 3;
		Stats.killedWitches = 1;
		Stats.lifeLost = 250;
		Stats.forceUsed = 1234;
		Stats.potionsCollected = 5;
		Stats.lifeCollected = 60;
		Stats.forceCollected = 70;
		Stats.spellsUsed = 8;
		Stats.gemsCollected = 45;
		// TOTAL KILLED must read 94 = 90 + 3 + 1. forceUsed 1234 is shown as "1,234".
		EndRun();

		GoTo("Button_Details", MenuManager.eMenuScreen.PostSceneDetails);

		Assert.True(Has("SCENE STATS"));
		Assert.Equal(" 4,321", After("FINAL SCORE:").text);
		string[][] left = { new[] { "WAVES COMPLETED:", "4" }, new[] { "MAX WAVES UNWOUNDED:", "2" }, new[] { "TOTAL KILLED:", "94" }, new[] { "KILLED ZOMBIES:", "90" }, new[] { "KILLED MONSTERS:", "3" }, new[] { "KILLED WITCHES:", "1" } };
		string[][] right = { new[] { "LIFE LOST:", "250" }, new[] { "FORCE USED:", "1,234" }, new[] { "POTIONS COLLECTED:", "5" }, new[] { "LIFE COLLECTED:", "60" }, new[] { "FORCE COLLECTED:", "70" }, new[] { "SPELLS USED:", "8" } };
		foreach (string[] row in left.Concat(right))
		{
			GUI.Drawn value = After(row[0]);
			Assert.Equal(row[1], value.text);
			// left.Contains compares array references, which works because row is taken from the
			// same arrays. Left-column values must lie in the left half of the screen,
			// right-column values in the right half.
			Assert.Equal(left.Contains(row), value.rect.x < Screen.width / 2);
		}
		Assert.Equal(" +45", After("GEMS COLLECTED:").text);
		// TOTAL GEMS shows the 1,500 saved before the run, not 1,500 plus the 45 collected.
		Assert.Equal(" 1,500", After("   TOTAL GEMS:").text);
		Assert.True(Logged("[analytics] Game:EnterPostSceneDetails"));

		GoTo("Button_Back", MenuManager.eMenuScreen.PostScene);
	}

	// 23. Pause

	[Fact]
	public void PauseShowsWaveKillsChallengesAndScores()
	{
		PlayerPrefs.SetInt("HighScore0", 1500);
		Playing(SceneData.eScene.Scene_I);
		// With nWave 2 and wavesUnwounded 1, the wave line must read " 3 (UNW 1)". TOTAL KILLED is
		// 55 + 5 = 60, with witches left at 0.
		ZombieManager.nWave = 2;
		Stats.wavesCompleted = 2;
		Stats.wavesUnwounded = 1;
		Stats.killedZombies = 55;
		Stats.killedMonsters = 5;
		Stats.potionsCollected = 3;
		Stats.score = 700;

		GoTo("Button_Pause", MenuManager.eMenuScreen.Pause);

		Assert.True(GameManager.GamePaused());
		Assert.False(HasButton("Button_Pause"));
		Assert.True(Has("GAME PAUSED"));
		Assert.True(Has(" 3 (UNW 1)"));
		Assert.Equal(" 60", After("TOTAL KILLED:").text);
		Assert.Equal(" (2)", After("STAY ALIVE FOR AT LEAST 5 WAVES").text);
		Assert.Equal(" (55)", After("KILL 100 ZOMBIES").text);
		Assert.Equal(" (3)", After("COLLECT AT LEAST 3 POTIONS").text);
		// 3 potions already meet the potion challenge while the run is still going on.
		Assert.True(ChallengesManager.chgData[2].bAchieved);
		Assert.Equal(" 700", After("SCORE:").text);
		Assert.Equal(" 1,500", After("HIGH SCORE:").text);
	}

	[Fact]
	public void PauseOpensOnTheBackKeyAndPlayResumes()
	{
		Playing(SceneData.eScene.Scene_I);

		// The back key during play opens the pause screen, the same as the pause button.
		Host.Back();
		Host.Wait(0.5f);
		Assert.Equal(MenuManager.eMenuScreen.Pause, MenuManager.currentScreen);
		Assert.True(GameManager.GamePaused());

		GoTo("Button_Play", MenuManager.eMenuScreen.Game);
		Assert.False(GameManager.GamePaused());
		Assert.True(HasButton("Button_Pause"));
	}

	[Fact]
	public void PauseReplayAsksThenReloadsTheScene()
	{
		Playing(SceneData.eScene.Scene_IV);
		GoTo("Button_Pause", MenuManager.eMenuScreen.Pause);

		// Replay from pause asks first. Only OK loads Scene_IV, which then opens on its PreScene.
		Press("Button_Replay");
		Assert.Equal(MenuManager.eDialog.ReplayScene, MenuManager.dialog.current);
		Assert.True(Has("REPLAY THE SCENE.\nARE YOU SURE?"));
		Assert.False(Logged("[engine] load level"));

		Press("Button_OK", 1);
		Assert.True(Logged("[engine] load level Scene_IV"));
		Assert.Equal(MenuManager.eMenuScreen.PreScene, MenuManager.currentScreen);
	}

	[Fact]
	public void PauseExitSubmitsThenAsks()
	{
		PlayerPrefs.SetInt("HighScore0", 900);
		Playing(SceneData.eScene.Scene_I);
		GoTo("Button_Pause", MenuManager.eMenuScreen.Pause);
		// Entering pause submits nothing.
		Assert.False(Logged("[heyzap] submit score"));

		Press("Button_Exit");

		// Stats.score is still 0 from the fixture, so the 900 submitted is the saved HighScore0
		// value. The submission happens on the exit tap, before the dialog is answered.
		Assert.Equal(1, Count("[heyzap] submit score 900 to leaderboard 'L7U'"));
		Assert.True(Logged("[heyzap] unlock achievements"));
		Assert.Equal(MenuManager.eDialog.BackToMenu, MenuManager.dialog.current);
		Assert.False(Logged("[engine] load level"));

		Press("Button_OK", 1);
		Assert.True(Logged("[engine] load level MainMenu"));
	}

	// 24. Tutorial tips

	[Fact]
	public void TutorialTipsFollowOneAnotherOverTheSandboxGame()
	{
		Playing(SceneData.eScene.Sandbox);
		LanguageManager.eStrings[] tips = { LanguageManager.eStrings.Slide2Fingers, LanguageManager.eStrings.TapZombie, LanguageManager.eStrings.Slide1Finger, LanguageManager.eStrings.TapBars, LanguageManager.eStrings.HoldZombie, LanguageManager.eStrings.TapItem };
		string[] titles = tips.Select(t => LanguageManager.GetString(t)).ToArray();

		for (int i = 0; i < titles.Length; i++)
		{
			Assert.True(Has("TRY THIS"));
			// Exactly one of the six tip titles may be on screen at a time, and it must be the
			// i-th one. Each 8.1 s wait must move on to the next tip.
			Assert.Equal(new[] { titles[i] }, titles.Where(Has));
			Host.Wait(8.1f);
		}
		Assert.False(Has("TRY THIS"));
		// After the sixth tip, neither the tip box nor any tip title remains.
		Assert.DoesNotContain(titles, Has);
	}

	// Rules

	// Equal gems are enough and leave none; one short opens the not-enough-gems dialog, and then
	// the toggle stays off and no gems are taken.
	[Theory]
	[InlineData(500, true)]
	[InlineData(499, false)]
	public void AdvantageIsBoughtOnlyWithEnoughGems(int gems, bool bought)
	{
		PlayerPrefs.SetInt("Gems", gems);
		Level(SceneData.eScene.Scene_I);

		// advData[0] is the advantage behind Button_AdvResistance. Exactly 500 gems buys it and
		// leaves 0, while 499 leaves the gems untouched.
		Press("Button_AdvResistance");

		Assert.Equal(bought, PlayerManager.advData[0].bActive);
		Assert.Equal(bought ? 0 : gems, Stats.GetGems());
		Assert.Equal(bought ? MenuManager.eDialog.None : MenuManager.eDialog.NotEnoughGems, MenuManager.dialog.current);
	}

	// "Less than" challenges (life lost, force used, spells used) hold below the target, the
	// "at least" ones from the target up.
	[Theory]
	[InlineData(SceneData.eScene.Scene_VIII, "lifeLost", 299, true)]
	[InlineData(SceneData.eScene.Scene_VIII, "lifeLost", 300, false)]
	[InlineData(SceneData.eScene.Scene_IV, "forceUsed", 1999, true)]
	[InlineData(SceneData.eScene.Scene_IV, "forceUsed", 2000, false)]
	[InlineData(SceneData.eScene.Scene_XII, "spellsUsed", 9, true)]
	[InlineData(SceneData.eScene.Scene_XII, "spellsUsed", 10, false)]
	[InlineData(SceneData.eScene.Scene_X, "spellsUsed", 3, true)]
	[InlineData(SceneData.eScene.Scene_X, "spellsUsed", 2, false)]
	public void ChallengeLimitsAndMinimums(SceneData.eScene scene, string counter, int value, bool fulfilled)
	{
		Playing(scene);
		StrongRun();
		// Overrides a single counter by its field name after StrongRun, so that counter alone
		// decides the result. On Scene_X spellsUsed is an "at least 3" target, while on Scene_XII
		// it is a "less than 10" limit.
		typeof(PlayerManager.CStats).GetField(counter).SetValue(Stats, value);

		EndRun();

		Assert.Equal(fulfilled, Has("YOU'VE FULFILLED ALL CHALLENGES!"));
		// The success and failure messages never appear together.
		Assert.Equal(!fulfilled, Has("YOU'VE FAILED..."));
	}

	// Fulfilled challenges unlock the next scene in the saved game; the last scene has none, and
	// the sold chapters (IV from Scene_XV) stay locked.
	[Theory]
	[InlineData(SceneData.eScene.Scene_I, true, true)]
	[InlineData(SceneData.eScene.Scene_I, false, false)]
	[InlineData(SceneData.eScene.Scene_XXV, true, false)]
	[InlineData(SceneData.eScene.Scene_XV, true, false)]
	public void FulfilledChallengesUnlockTheNextScene(SceneData.eScene scene, bool fulfilled, bool unlocked)
	{
		Playing(scene);
		StrongRun();
		// Zero waves fails the wave challenge that every scene here is expected to have.
		if (!fulfilled) Stats.wavesCompleted = 0;

		EndRun();

		// The next scene's index, used both for the UnlockedScene key and for the in-memory check.
		int next = (int)scene + 1;
		Assert.Equal(unlocked, Stats.GetUnlockedScene(next));
		Assert.Equal(unlocked ? 1 : 0, PlayerPrefs.GetInt("UnlockedScene" + next, -1));
		Assert.Equal(unlocked, ChallengesManager.bNextSceneUnlocked);
	}

	// The next scene button works once the scene is unlocked, before or by this run; while locked
	// it is only drawn dimmed and a tap there loads nothing.
	[Theory]
	[InlineData(false, false)]
	[InlineData(true, false)]
	[InlineData(false, true)]
	public void NextSceneOnlyWhenUnlocked(bool unlockedBefore, bool fulfilled)
	{
		if (unlockedBefore) PlayerPrefs.SetInt("UnlockedScene1", 1);
		Playing(SceneData.eScene.Scene_I);
		// A success opens the rating dialog, as the first results test shows; marking the game as
		// rated lets the tap reach the next scene button.
		GameManager.settings.bGameRated = true;
		if (fulfilled) StrongRun();
		EndRun();
		bool open = unlockedBefore || fulfilled;
		Assert.Equal(open, HasButton("Button_Play"));
		// The NEXT SCENE caption is drawn whether or not the scene is unlocked.
		Assert.True(Has("NEXT SCENE"));

		Press("Button_Play", 1);

		Assert.Equal(open, Logged("[engine] load level Scene_II"));
		// A locked tap loads nothing and leaves the player on the results screen.
		Assert.Equal(open ? MenuManager.eMenuScreen.PreScene : MenuManager.eMenuScreen.PostScene, MenuManager.currentScreen);
	}
}
