// The menus, driven as the player would: taps on the controls OnGUI drew, swipes, the back key and
// frames, in the scenes that example/Scenes builds. Jobs 10 to 19, then the rules they rest on.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test builds on shared static state (the engine's GUI list and log, GameManager.settings,
/// PlayerPrefs, MenuManager), so the constructor and Dispose bracket every test. xUnit creates a
/// new instance and calls Dispose for each test case.
/// </summary>
public class MenuTests : GameTest, IDisposable
{
	/// <summary>
	/// These are read once, when the class is first used and before any test has changed them, so
	/// Dispose can put back the machine's own language and culture.
	/// </summary>
	static readonly SystemLanguage deviceLanguage = Application.systemLanguage;
	static readonly CultureInfo deviceCulture = CultureInfo.CurrentCulture;

	/// <summary>
	/// xUnit runs this before each test. Label texts are compared in English unless a test sets
	/// Application.systemLanguage again afterwards, as the texts theory does.
	/// </summary>
	public MenuTests()
	{
		// English texts whatever this machine's language is
		Application.systemLanguage = SystemLanguage.English;
		GameManager.settings.language = LanguageManager.eLanguageSupported.English;
	}

	/// <summary>
	/// This restores the device language and culture after each test. The texts theory sets
	/// CultureInfo.CurrentCulture to tr-TR, and without this a later test on the same thread would
	/// format and case text under that culture.
	/// </summary>
	public void Dispose()
	{
		Application.systemLanguage = deviceLanguage;
		CultureInfo.CurrentCulture = deviceCulture;
	}

	// ---- helpers ------------------------------------------------------------------------

	/// <summary>The n-th control drawn with that style, in drawing order.</summary>
	static GUI.Drawn Nth(string style, int n)
	{
		// Labels and textures are left out, so only interactive kinds with the given style remain,
		// in the order they were drawn this frame. n is zero-based: Nth("SelectBox", 1) is the
		// second select box drawn.
		GUI.Drawn[] all = Engine.Gui.Where(c => c.kind != "label" && c.kind != "texture" && c.style == style).ToArray();
		// A short list fails with the style and index named, not with an index-out-of-range
		// exception.
		Assert.True(all.Length > n, "no control " + style + " #" + n + " on screen");
		return all[n];
	}

	/// <summary>
	/// This counts how many times a texture with that name was drawn, so 0 means not on screen. It
	/// is 1 for "CameraFade" right after a screen button is pressed.
	/// </summary>
	static int Textures(string name) { return Engine.Gui.Count(c => c.kind == "texture" && c.text == name); }

	/// <summary>Taps a point of a drawn rect (fractions of its size from its top-left), then waits.</summary>
	static void TapOn(GUI.Drawn d, float wait = 0.5f, float fx = 0.5f)
	{
		// GUI rects measure y down from the top, so the tap's y is 1 minus the centre's fraction.
		// For example, a rect at y 100 with height 50 on a 500-high screen taps at 1 − 125/500 =
		// 0.75. fx = 0.05 taps 5% of the way across a slider.
		Host.Tap((d.rect.x + d.rect.width * fx) / Screen.width, 1 - (d.rect.y + d.rect.height / 2) / Screen.height);
		// Time is advanced after the tap so its effect can be checked. Callers pass a short wait,
		// such as 0.1 or 0.3, when they must see an in-between state.
		Host.Wait(wait);
	}

	/// <summary>
	/// When the same texture is drawn more than once, the last one drawn is the one tapped.
	/// </summary>
	static void TapTexture(string name, float wait = 0.5f) { TapOn(Engine.Gui.Last(c => c.kind == "texture" && c.text == name), wait); }

	/// <summary>Taps the carousel's window right of the centre, and lets it settle.</summary>
	static void Next(int times = 1)
	{
		// Each step taps at 0.88 of the width and half the height, then waits a second. Next(7)
		// therefore moves seven items along.
		for (int i = 0; i < times; i++)
		{
			Host.Tap(0.88f, 0.5f);
			Host.Wait(1);
		}
	}

	static MenuManager.eDialog Dialog { get { return MenuManager.dialog.current; } }

	/// <summary>
	/// "Back" answers with the device back key and a 0.5 second wait. Any other answer presses the
	/// style "Button_" plus that word, so "OK" presses "Button_OK" and waits 1.
	/// </summary>
	static void Answer(string answer)
	{
		if (answer == "Back")
		{
			Host.Back();
			Host.Wait(0.5f);
		}
		else Press("Button_" + answer, 1);
	}

	/// <summary>
	/// The whole label text must equal the string, so "10" does not match a label reading "100" or
	/// "10,000".
	/// </summary>
	static bool ShowsExactly(string text) { return Engine.Gui.Any(d => d.kind == "label" && d.text == text); }

	/// <summary>
	/// from is Engine.Log.Count taken before the action, so lines logged earlier are skipped and
	/// only the action's own lines count. Each line is matched by substring.
	/// </summary>
	static bool LoggedSince(int from, string text) { return Engine.Log.Skip(from).Any(l => l.Contains(text)); }

	/// <summary>From the main menu, a screen by its button, and a carousel icon on it if given.</summary>
	static void Open(string button, string icon)
	{
		// A null button keeps the current screen, and a null icon skips tapping a carousel item.
		// Both waits are one second.
		if (button != null) Press(button, 1);
		if (icon != null) TapTexture(icon, 1);
	}

	// ---- 10. Texts ----------------------------------------------------------------------

	[Theory]
	[InlineData(SystemLanguage.English, "PLAY", "en-US")]
	[InlineData(SystemLanguage.French, "JOUER", "fr-FR")]
	[InlineData(SystemLanguage.Italian, "GIOCARE", "it-IT")]
	[InlineData(SystemLanguage.German, "SPIELEN", "de-DE")]
	[InlineData(SystemLanguage.Spanish, "JUGAR", "es-ES")]
	[InlineData(SystemLanguage.Unknown, "PLAY", "en-US")]
	public void TextsComeInTheDeviceLanguageUpperCasedWithItsCulture(SystemLanguage device, string play, string culture)
	{
		// This is set after the constructor's English. The Unknown row shows that an unsupported
		// language falls back to English texts.
		Application.systemLanguage = device;
		// Under tr-TR, upper-casing "i" gives a dotted capital I. The label check below therefore
		// fails if any text was upper-cased with the device culture instead of the language's own.
		CultureInfo.CurrentCulture = new CultureInfo("tr-TR"); // a device culture with its own casing of i
		MainMenu();
		Stats.AddGems(12345);
		Assert.True(Shows(play));
		Press("Button_Spells", 1);
		// The gem count is formatted with "N0" in the language's culture, so its group separator
		// follows the language rather than tr-TR.
		Assert.True(Shows(12345.ToString("N0", new CultureInfo(culture))));
		Assert.All(Engine.Gui.Where(d => d.kind == "label" && d.text != null), d => Assert.Equal(d.text.ToUpper(new CultureInfo(culture)), d.text));
	}

	// ---- 11. Main menu ------------------------------------------------------------------

	[Fact]
	public void MainMenuShowsTheLogoAndLoadingThenTheButtons()
	{
		// A player who owns no-ads gets no start video, so the logo stays its full time
		GoogleIAB.addTestPurchase("no_ads");
		MainMenu();
		// Nine seconds in, the logo and the loading label are still up and no button is drawn.
		// After one more second the loading label is gone, and each of the nine main menu styles
		// is looked up with Control.
		Host.Wait(9);
		Assert.Equal(1, Textures("GameLogo"));
		Assert.True(Shows("LOADING..."));
		Assert.DoesNotContain(Engine.Gui, d => d.kind == "button");
		Host.Wait(1);
		Assert.False(Shows("LOADING..."));
		foreach (string style in new[] { "Button_Leaderboards", "Button_Achievements", "Button_Buy", "Button_Play", "Button_Spells", "Button_Settings", "Button_Help", "Button_MoreGames", "Button_Heyzap" }) Control(style);
	}

	[Theory]
	[InlineData("Button_Buy", MenuManager.eMenuScreen.Store)]
	[InlineData("Button_Play", MenuManager.eMenuScreen.ChapterSel)]
	[InlineData("Button_Spells", MenuManager.eMenuScreen.Spells)]
	[InlineData("Button_Settings", MenuManager.eMenuScreen.Settings)]
	[InlineData("Button_Help", MenuManager.eMenuScreen.GameHelp)]
	public void MainMenuButtonChangesScreenWithAFadeAndASound(string style, MenuManager.eMenuScreen screen)
	{
		MainMenu();
		Host.Wait(1);
		Assert.Equal(0, Textures("CameraFade"));
		// The log position is taken before the press, so only the sound this press triggers is
		// counted.
		int from = Engine.Log.Count;
		// After 0.1 seconds the fade is on screen; the screen itself has changed only after a
		// further 0.5 seconds.
		Press(style, 0.1f);
		Assert.Equal(1, Textures("CameraFade"));
		Assert.True(LoggedSince(from, "[sound] UI_Move_To_Screen"));
		Host.Wait(0.5f);
		Assert.Equal(screen, MenuManager.currentScreen);
		Press("Button_Back", 1);
		Assert.Equal(MenuManager.eMenuScreen.Main, MenuManager.currentScreen);
	}

	[Theory]
	[InlineData("Button_Leaderboards", "[heyzap] show leaderboard 'L7S'")]
	[InlineData("Button_Achievements", "[heyzap] show achievements")]
	[InlineData("Button_MoreGames", "[heyzap] show video 'more_games_button'")]
	[InlineData("Button_Heyzap", "[heyzap] checkin")]
	public void MainMenuSocialButtonGoesToTheService(string style, string line)
	{
		// Social buttons only log their service call: no dialog opens and the screen stays Main.
		MainMenu();
		Press(style);
		Assert.True(Logged(line));
		Assert.Equal(MenuManager.eDialog.None, Dialog);
		Assert.Equal(MenuManager.eMenuScreen.Main, MenuManager.currentScreen);
	}

	[Fact]
	public void MainMenuOpensTheThreeStorePages()
	{
		MainMenu();
		const string open = "[application] open market://details?id=";
		// Each store button logs an "[application] open" line. The part after the market prefix is
		// kept as that button's product id.
		string[] urls = new[] { "Button_ZALite", "Button_ZAHD", "Button_ZAPremium" }.Select(style =>
		{
			Press(style);
			Assert.StartsWith(open, Engine.Log.Last(l => l.StartsWith("[application]")));
			return Engine.Log.Last(l => l.StartsWith("[application]")).Substring(open.Length);
		}).ToArray();
		// The Lite and Premium ids are the HD id with a suffix: if the HD id is X, they are X +
		// "Lite" and X + "Premium".
		Assert.Equal(urls[1] + "Lite", urls[0]);
		Assert.Equal(urls[1] + "Premium", urls[2]);
	}

	// ---- 12. Chapter selection ----------------------------------------------------------

	[Fact]
	public void ChapterSelectionScrollsBuysAndOpensScenes()
	{
		// These are stored before MainMenu builds the scene. The village card's 1,234 matches 1000
		// + 234, the two stored high scores.
		PlayerPrefs.SetInt("HighScore0", 1000);
		PlayerPrefs.SetInt("HighScore3", 234);
		for (int i = 0; i < 5; i++) PlayerPrefs.SetInt("Stars" + i, i == 2 ? 2 : 3);
		MainMenu();
		GoTo("Button_Play", MenuManager.eMenuScreen.ChapterSel);
		Assert.True(Shows("THE VILLAGE") && Shows("1,234"));
		Assert.Equal(2, Textures("IconStarActive"));
		Assert.Equal(1, Textures("IconStar"));
		// A leftward swipe of 0.4 moves to the next chapter, and a tap at 0.12 of the width moves
		// back.
		Host.Swipe(-0.4f);
		Host.Wait(1);
		Assert.True(Shows("THE CEMETERY") && Shows("BUY TO UNLOCK"));
		Host.Tap(0.12f, 0.5f);
		Host.Wait(1);
		Assert.True(Shows("THE VILLAGE"));
		Next();
		// Pressing Unlock only logs the billing request. Scene 5 (SCENE VI, counting from 0) stays
		// locked until the test purchase is added and half a second passes.
		Press("Button_Unlock");
		Assert.True(Logged("[billing] purchase chapter_ii_the_cemetery"));
		Assert.False(Stats.GetUnlockedScene(5));
		GoogleIAB.addTestPurchase("chapter_ii_the_cemetery");
		Host.Wait(0.5f);
		Assert.True(Stats.GetUnlockedScene(5));
		Assert.True(Shows("HIGH SCORE:"));
		TapTexture("Chapter 2");
		Assert.Equal(MenuManager.eMenuScreen.SceneSel, MenuManager.currentScreen);
		Assert.True(Shows("SCENE VI"));
	}

	// ---- 13. Scene selection ------------------------------------------------------------

	[Fact]
	public void SceneSelectionUnlocksWithGemsAndLoadsTheLevel()
	{
		MainMenu();
		// The scene costs 1000 gems, so 1500 leaves 500. Paying in gems logs no billing line.
		Stats.AddGems(1500);
		Open("Button_Play", "Chapter 1");
		Assert.True(Shows("SCENE I") && Shows("HIGH SCORE:"));
		Host.Swipe(-0.4f);
		Host.Wait(1);
		Assert.True(Shows("SCENE II") && ShowsExactly("1,000"));
		Press("Button_Unlock");
		Assert.True(Shows("THIS SCENE FOR 1,000 GEMS?"));
		Press("Button_OK", 1);
		Assert.Equal(500, Stats.GetGems());
		Assert.True(Stats.GetUnlockedScene(1));
		Assert.False(Logged("[billing] purchase"));
		// With a 0.3 second wait the Loading screen is caught before the level load is logged; the
		// load appears 0.5 seconds later.
		TapTexture("Scene 2", 0.3f);
		Assert.Equal(MenuManager.eMenuScreen.Loading, MenuManager.currentScreen);
		Host.Wait(0.5f);
		Assert.True(Logged("[engine] load level Scene_II"));
		Assert.Equal(SceneData.eScene.Scene_II, GameManager.sceneData.scene);
	}

	// ---- 14. Spells ---------------------------------------------------------------------

	[Fact]
	public void SpellsCarouselShowsEachSpellAndUnlocksIt()
	{
		MainMenu();
		GoTo("Button_Spells", MenuManager.eMenuScreen.Spells);
		Assert.True(Shows("FORCE") && Shows("SPELL LEVEL I  >>") && ShowsExactly("10"));
		Next();
		Assert.True(Shows("FIRE BALL") && ShowsExactly("20") && ShowsExactly("2,000"));
		Press("Button_Unlock");
		Assert.True(Logged("[billing] purchase fire_ball_spell"));
		GoogleIAB.addTestPurchase("fire_ball_spell");
		Host.Wait(0.5f);
		Assert.True(Stats.GetUnlockedSpell(1));
		Assert.DoesNotContain(Engine.Gui, d => d.style == "Button_Unlock");
		// Seven steps on from the second spell lead to SLOWDOWN. The 3000 gems added next are
		// exactly its price, since 0 are left after OK.
		Next(7);
		Assert.True(Shows("SLOWDOWN") && Shows("SPELL LEVEL II  >>") && ShowsExactly("30") && Shows("FOR 10 SECONDS."));
		Stats.AddGems(3000);
		// The first select box chooses payment with gems. Unlock then asks for confirmation.
		TapOn(Nth("SelectBox", 0));
		Press("Button_Unlock");
		Press("Button_OK");
		Assert.Equal(0, Stats.GetGems());
		Assert.True(Stats.GetUnlockedSpell((int)PlayerManager.eSpells.Slowdown));
		Next(4);
		Assert.True(Shows("FORCE SHIELD") && Shows("SPELL LEVEL V  >>"));
	}

	[Fact]
	public void SpellsFreeGemsComeFromAVideoOrSayNoVideo()
	{
		MainMenu();
		GoTo("Button_Spells", MenuManager.eMenuScreen.Spells);
		Press("Button_FreeGems");
		Assert.True(Logged("[heyzap] show rewarded video"));
		Assert.Equal(MenuManager.eDialog.FreeGems, Dialog);
		Assert.True(Shows("YOU GOT 100 FREE GEMS!"));
		Assert.Equal(100, Stats.GetGems());
		Answer("OK");
		// With HeyZap off, the same button gives NoVideosAvailable. Answering Back closes it with
		// the 100 gems untouched.
		GameManager.settings.HeyZap = false;
		Press("Button_FreeGems");
		Assert.Equal(MenuManager.eDialog.NoVideosAvailable, Dialog);
		Answer("Back");
		Assert.Equal(MenuManager.eDialog.None, Dialog);
		Assert.Equal(100, Stats.GetGems());
	}

	// ---- 15. Store ----------------------------------------------------------------------

	[Fact]
	public void StoreShowsTenProductsBuysThroughBillingAndMarksOwned()
	{
		MainMenu();
		GoTo("Button_Buy", MenuManager.eMenuScreen.Store);
		// The first product's Buy only logs the purchase. "PURCHASED" appears once the test
		// purchase is added, and its Buy button is then no longer drawn.
		Press("Button_Buy");
		Assert.True(Logged("[billing] purchase no_ads"));
		Assert.False(Shows("PURCHASED"));
		GoogleIAB.addTestPurchase("no_ads");
		Host.Wait(0.5f);
		Assert.True(Shows("REMOVE ADS") && Shows("PURCHASED AND ACTIVATED"));
		Assert.DoesNotContain(Engine.Gui, d => d.style == "Button_Buy");
		// "UNLOCK ALL" comes up twice in a row, as the ninth and tenth steps.
		string[] titles = { "GEMS DOUBLER", "SMALL GEMS PACK", "MEDIUM GEMS PACK", "LARGE GEMS PACK", "HUGE GEMS PACK", "SUPER GEMS PACK", "UNLOCK CHAPTERS", "UNLOCK SPELLS", "UNLOCK ALL", "UNLOCK ALL" };
		foreach (string title in titles)
		{
			Next();
			Assert.True(Shows(title), title);
		}
		// One Host.Step with debugInfo on is enough for the screen to drop "UNLOCK ALL" and draw
		// Back as its only styled button.
		GameManager.settings.debugInfo = true;
		Host.Step();
		Assert.False(Shows("UNLOCK ALL"));
		Assert.Equal(new[] { "Button_Back" }, Engine.Gui.Where(d => d.kind == "button" && d.style != null).Select(d => d.style));
	}

	// ---- 16. Settings -------------------------------------------------------------------

	static void Slide(int n, float fraction) { TapOn(Engine.Gui.Where(d => d.kind == "slider").ElementAt(n), 0.5f, fraction); }

	[Fact]
	public void SettingsAreSavedAndAppliedWhenLeavingWithBack()
	{
		MainMenu();
		GoTo("Button_Settings", MenuManager.eMenuScreen.Settings);
		// The first Button_Play steps the language forward from English to French. The four check
		// boxes are then each toggled once.
		TapOn(Nth("Button_Play", 0));
		for (int i = 0; i < 4; i++) TapOn(Nth("CheckBox", i));
		Slide(0, 0.05f);
		Slide(1, 0.5f);
		Slide(2, 0.25f);
		// French texts and the 75 field of view apply at once. The label style, the ZombieFont
		// pref and the quality level stay unchanged until the screen is left.
		Assert.True(Shows("LANGUE") && Shows("FRANÇAIS") && Shows("MAUVAISE") && Shows("MOYENNE") && Shows("25%"));
		Assert.Equal(75, Camera.main.fieldOfView);
		Assert.All(Engine.Gui.Where(d => d.kind == "label"), d => Assert.Equal("Texts Normal", d.style));
		Assert.False(PlayerPrefs.HasKey("ZombieFont"));
		Assert.Equal(2, QualitySettings.GetQualityLevel());
		Host.Back();
		Host.Wait(1);
		Assert.Equal(MenuManager.eMenuScreen.Main, MenuManager.currentScreen);
		// The order is Language, ZombieFont, WideAngleView, VisualQuality, PhysicsQuality,
		// AmbientSound, HeartAndBreathing. The default of -1 tells a missing key apart from a
		// stored 0.
		Assert.Equal(new[] { 1, 0, 1, 0, 1, 0, 0 }, new[] { "Language", "ZombieFont", "WideAngleView", "VisualQuality", "PhysicsQuality", "AmbientSound", "HeartAndBreathing" }.Select(k => PlayerPrefs.GetInt(k, -1)));
		Assert.Equal(0.25f, PlayerPrefs.GetFloat("SoundVolume", -1), 2);
		Assert.Equal(0, QualitySettings.GetQualityLevel());
		// 1/45 seconds is the fixed step that goes with the stored PhysicsQuality of 1.
		Assert.Equal(1f / 45, Time.fixedDeltaTime, 5);
		Assert.Equal(0.25f, AudioListener.volume, 2);
	}

	// ---- 17. Help -----------------------------------------------------------------------

	[Fact]
	public void HelpShowsControlsRulesTipsCreditsOrTheDeviceInformation()
	{
		MainMenu();
		GoTo("Button_Help", MenuManager.eMenuScreen.GameHelp);
		Assert.True(Shows("TAP ON ZOMBIE") && Shows("SLIDE TWO FINGERS"));
		// The second select box shows the rules. Ten forward taps from rule 1 end at 10 / 10, so
		// stepping stops at the last rule instead of wrapping.
		TapOn(Nth("SelectBox", 1));
		Assert.True(Shows("RULE 1 / 10"));
		for (int i = 0; i < 10; i++) TapOn(Nth("Button_Play", 1), 0.1f);
		Assert.True(Shows("RULE 10 / 10"));
		TapOn(Nth("Button_Back", 0));
		Assert.True(Shows("RULE 9 / 10"));
		TapOn(Nth("SelectBox", 2));
		// Back on tip 1 leaves it at 1 / 10, so stepping also stops at the first. Each page keeps
		// only its own text.
		TapOn(Nth("Button_Back", 0));
		Assert.True(Shows("TIP 1 / 10"));
		TapOn(Nth("Button_Play", 1));
		Assert.True(Shows("TIP 2 / 10") && !Shows("RULE 9"));
		TapOn(Nth("SelectBox", 3));
		Assert.True(Shows("TESTING") && !Shows("TIP 2"));
		// With debugInfo on, device and graphics information replace the credits, and no select
		// box is drawn.
		GameManager.settings.debugInfo = true;
		Host.Step();
		Assert.True(Shows("DEVICE INFO:") && Shows("GRAPHICS INFO:") && !Shows("TESTING"));
		Assert.DoesNotContain(Engine.Gui, d => d.style == "SelectBox");
		GoTo("Button_Back", MenuManager.eMenuScreen.Main);
	}

	// ---- 18. First launch and loading ---------------------------------------------------

	[Fact]
	public void FirstLaunchLeadsIntoHelpThenTheLoadingScreenShowsATipAndLoads()
	{
		// A fresh launch opens the FirstTime screen. Its Play leads into help, and from there Back
		// leads to Main.
		Host.Launch();
		Host.Wait(0.5f);
		Assert.Equal(MenuManager.eMenuScreen.FirstTime, MenuManager.currentScreen);
		Assert.True(Shows("IN A DARK ENVIRONMENT AND IN SILENCE"));
		GoTo("Button_Play", MenuManager.eMenuScreen.GameHelp);
		GoTo("Button_Back", MenuManager.eMenuScreen.Main);
		// Ten seconds let the main menu finish loading before help is opened again.
		Host.Wait(10);
		GoTo("Button_Help", MenuManager.eMenuScreen.GameHelp);
		Press("Button_Play", 0.3f);
		Assert.Equal(MenuManager.eMenuScreen.Loading, MenuManager.currentScreen);
		// Every rule and tip text is collected by offset from Rule1: maxRules + maxTips
		// consecutive strings. This lets the loading label be matched against any of them.
		string[] tips = Enumerable.Range(0, MenuManager.maxRules + MenuManager.maxTips).Select(i => LanguageManager.GetString(LanguageManager.eStrings.Rule1 + i)).ToArray();
		Assert.True(Shows("LOADING..."));
		Assert.Contains(Engine.Gui, d => d.kind == "label" && tips.Contains(d.text));
		// The level load is logged only after another 0.3 seconds, so the loading screen and its
		// tip are drawn first.
		Assert.False(Logged("[engine] load level"));
		Host.Wait(0.3f);
		Assert.True(Logged("[engine] load level Sandbox"));
		// Back in the main menu scene, help has been finished: no first-time screen
		Press("Button_Exit");
		Press("Button_OK", 1);
		Assert.Equal(SceneData.eScene.MainMenu, GameManager.sceneData.scene);
		Assert.Equal(MenuManager.eMenuScreen.Main, MenuManager.currentScreen);
	}

	// ---- 19. Dialogs: OK, cancel and back -----------------------------------------------

	[Theory]
	[InlineData("OK", true)]
	[InlineData("Cancel", false)]
	[InlineData("Back", false)]
	public void ExitDialogQuitsOnlyOnOK(string answer, bool quits)
	{
		MainMenu();
		// The back key on the main menu opens the exit dialog. Only OK sets quitRequested and logs
		// the quit.
		Host.Back();
		Host.Wait(0.5f);
		Assert.Equal(MenuManager.eDialog.ExitGame, Dialog);
		Assert.True(Shows("DO YOU WANT TO EXIT THE GAME?"));
		Answer(answer);
		Assert.Equal(MenuManager.eDialog.None, Dialog);
		Assert.Equal(quits, Application.quitRequested);
		Assert.Equal(quits, Logged("[application] quit"));
	}

	[Theory]
	[InlineData("OK", 0, true)]
	[InlineData("Cancel", 9000, false)]
	[InlineData("Back", 9000, false)]
	public void UnlockWithGemsDialogTakesGemsAndUnlocksOnlyOnOK(string answer, int gemsLeft, bool unlocked)
	{
		MainMenu();
		// 9000 gems is exactly the chapter price. OK leaves 0 and unlocks scene 5, while the other
		// answers keep all 9000.
		Stats.AddGems(9000);
		Open("Button_Play", null);
		Next();
		TapOn(Nth("SelectBox", 0));
		Press("Button_Unlock");
		Assert.True(Shows("THIS CHAPTER FOR 9,000 GEMS?"));
		Answer(answer);
		Assert.Equal(MenuManager.eDialog.None, Dialog);
		Assert.Equal(gemsLeft, Stats.GetGems());
		Assert.Equal(unlocked, Stats.GetUnlockedScene(5));
		Assert.Equal(unlocked, Shows("HIGH SCORE:"));
	}

	[Theory]
	[InlineData("OK", MenuManager.eMenuScreen.Store)]
	[InlineData("Cancel", MenuManager.eMenuScreen.Spells)]
	[InlineData("Back", MenuManager.eMenuScreen.Spells)]
	public void NotEnoughGemsDialogGoesToTheStoreOnlyOnOK(string answer, MenuManager.eMenuScreen screen)
	{
		MainMenu();
		Open("Button_Spells", null);
		Next();
		// With no gems, choosing gem payment opens NOT ENOUGH GEMS straight away, with no Unlock
		// press.
		TapOn(Nth("SelectBox", 0));
		Assert.True(Shows("NOT ENOUGH GEMS."));
		Answer(answer);
		Assert.Equal(MenuManager.eDialog.None, Dialog);
		Assert.Equal(screen, MenuManager.currentScreen);
		Press("Button_Back", 1);
		// Back from the Store returns to Spells, and Back from Spells returns to Main.
		Assert.Equal(screen == MenuManager.eMenuScreen.Store ? MenuManager.eMenuScreen.Spells : MenuManager.eMenuScreen.Main, MenuManager.currentScreen);
	}

	[Theory]
	[InlineData("OK", "MainMenu")]
	[InlineData("Cancel", null)]
	[InlineData("Back", null)]
	public void BackToMenuDialogLeavesTheLevelOnlyOnOK(string answer, string loaded)
	{
		Level(SceneData.eScene.Scene_III);
		Press("Button_Exit");
		Assert.True(Shows("BACK TO MAIN MENU."));
		Answer(answer);
		Assert.Equal(MenuManager.eDialog.None, Dialog);
		// When loaded is null, the concatenation is just "[engine] load level ", so this checks
		// that no level load was logged at all.
		Assert.Equal(loaded != null, Logged("[engine] load level " + loaded));
		Assert.Equal(loaded == null ? SceneData.eScene.Scene_III : SceneData.eScene.MainMenu, GameManager.sceneData.scene);
	}

	[Theory]
	[InlineData("OK", true)]
	[InlineData("Cancel", false)]
	[InlineData("Back", false)]
	public void ReplayDialogReloadsTheSceneOnlyOnOK(string answer, bool reloads)
	{
		Level(SceneData.eScene.Scene_IV);
		// Play starts the run, and the back key then pauses it. OK on Replay reloads the scene and
		// goes to PreScene; the other answers stay on Pause.
		Press("Button_Play");
		Host.Back();
		Host.Wait(0.5f);
		Assert.Equal(MenuManager.eMenuScreen.Pause, MenuManager.currentScreen);
		Press("Button_Replay");
		Assert.True(Shows("REPLAY THE SCENE."));
		Answer(answer);
		Assert.Equal(MenuManager.eDialog.None, Dialog);
		Assert.Equal(reloads, Logged("[engine] load level Scene_IV"));
		Assert.Equal(reloads ? MenuManager.eMenuScreen.PreScene : MenuManager.eMenuScreen.Pause, MenuManager.currentScreen);
	}

	/// <summary>Plays the level and ends the run fulfilling its challenges, as the zombie code (not part of these scripts) would.</summary>
	static void WinRun()
	{
		Press("Button_Play");
		// These counts are set and the screen is forced to PostScene, so the run ends with its
		// challenges fulfilled.
		Stats.wavesCompleted = 5;
		Stats.killedZombies = 100;
		Stats.potionsCollected = 3;
		MenuManager.ChangeCurrentScreen(MenuManager.eMenuScreen.PostScene);
		Host.Wait(0.5f);
	}

	[Theory]
	[InlineData("OK", true)]
	[InlineData("Cancel", false)]
	[InlineData("Back", false)]
	public void RateDialogOpensTheStorePageAndIsRememberedOnlyOnOK(string answer, bool rated)
	{
		Level(SceneData.eScene.Scene_I);
		WinRun();
		Assert.Equal(MenuManager.eDialog.RateGame, Dialog);
		Assert.True(Shows("PLEASE TAKE A FEW SECONDS TO RATE IT."));
		Answer(answer);
		Assert.Equal(MenuManager.eDialog.None, Dialog);
		Assert.Equal(rated, Logged("[application] open market://details?id="));
		Press("Button_Replay", 1);
		// GameRated is stored as 0 even on Cancel or Back, not left missing. Only 1 stops the rate
		// dialog after the second win.
		Assert.Equal(rated ? 1 : 0, PlayerPrefs.GetInt("GameRated", -1));
		WinRun();
		Assert.Equal(rated ? MenuManager.eDialog.None : MenuManager.eDialog.RateGame, Dialog);
	}

	// ---- The rules these jobs rest on ---------------------------------------------------

	[Theory]
	[InlineData(LanguageManager.eLanguageSupported.English, false, LanguageManager.eLanguageSupported.Spanish, "ESPAÑOL")]
	[InlineData(LanguageManager.eLanguageSupported.French, false, LanguageManager.eLanguageSupported.English, "ENGLISH")]
	[InlineData(LanguageManager.eLanguageSupported.Spanish, true, LanguageManager.eLanguageSupported.English, "ENGLISH")]
	[InlineData(LanguageManager.eLanguageSupported.German, true, LanguageManager.eLanguageSupported.Spanish, "ESPAÑOL")]
	public void LanguageStepsWrapAtBothEnds(LanguageManager.eLanguageSupported from, bool forward, LanguageManager.eLanguageSupported to, string name)
	{
		// This is stored before MainMenu so the settings screen starts on that language. The rows
		// show English is first and Spanish last: English back gives Spanish, and Spanish forward
		// gives English.
		PlayerPrefs.SetInt("Language", (int)from);
		MainMenu();
		GoTo("Button_Settings", MenuManager.eMenuScreen.Settings);
		// The language row: Button_Back steps back, Button_Play forward
		TapOn(Nth(forward ? "Button_Play" : "Button_Back", 0));
		Assert.True(Shows(name));
		GoTo("Button_Back", MenuManager.eMenuScreen.Main);
		Assert.Equal((int)to, PlayerPrefs.GetInt("Language", -1));
	}

	[Theory]
	[InlineData("Button_Spells", null, 1999, MenuManager.eDialog.NotEnoughGems)]
	[InlineData("Button_Spells", null, 2000, MenuManager.eDialog.UnlockWithGems)]
	[InlineData("Button_Play", null, 8999, MenuManager.eDialog.NotEnoughGems)]
	[InlineData("Button_Play", null, 9000, MenuManager.eDialog.UnlockWithGems)]
	[InlineData("Button_Play", "Chapter 1", 999, MenuManager.eDialog.NotEnoughGems)]
	[InlineData("Button_Play", "Chapter 1", 1000, MenuManager.eDialog.UnlockWithGems)]
	public void GemsUnlockAsksForMoreGemsBelowThePrice(string button, string icon, int gems, MenuManager.eDialog expected)
	{
		// The prices are 2000 for a spell, 9000 for a chapter and 1000 for a scene. One gem fewer
		// opens NotEnoughGems at the select box itself, so Unlock is pressed only when no dialog
		// is open yet.
		MainMenu();
		Stats.AddGems(gems);
		Open(button, icon);
		Next();
		// Choose to pay with gems, then unlock
		TapOn(Nth("SelectBox", 0));
		if (Dialog == MenuManager.eDialog.None) Press("Button_Unlock");
		Assert.Equal(expected, Dialog);
		Assert.False(Logged("[billing] purchase"));
		Answer("Cancel");
		Assert.Equal(gems, Stats.GetGems());
	}

	[Theory]
	[InlineData(null, null, "Button_Leaderboards")]
	[InlineData(null, null, "Button_Achievements")]
	[InlineData(null, null, "Button_MoreGames")]
	[InlineData(null, null, "Button_Heyzap")]
	[InlineData("Button_Spells", null, "Button_FreeGems")]
	[InlineData("Button_Play", null, "Button_FreeGems")]
	[InlineData("Button_Play", "Chapter 1", "Button_FreeGems")]
	public void OfflineServicesSayOfflineAndReachNothing(string button, string icon, string style)
	{
		MainMenu();
		Open(button, icon);
		MenuManager.eMenuScreen screen = MenuManager.currentScreen;
		// Reachability is cut only after Open, so navigating to the screen still works. The log
		// position taken next limits the "[heyzap]" check to this press.
		Application.internetReachability = NetworkReachability.NotReachable;
		int from = Engine.Log.Count;
		Press(style);
		Assert.Equal(MenuManager.eDialog.YouAreOffline, Dialog);
		Assert.True(Shows("THIS FEATURE DOES NOT WORK"));
		Assert.False(LoggedSince(from, "[heyzap]"));
		Assert.Equal(0, Stats.GetGems());
		Answer("OK");
		Assert.Equal(MenuManager.eDialog.None, Dialog);
		Assert.Equal(screen, MenuManager.currentScreen);
	}
}
