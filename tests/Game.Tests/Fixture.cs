// Shared set-up: the tests share one engine stand-in and the game's static state, so they run one
// at a time, each from an empty world, fresh settings and an empty saved game.
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest
{
	protected GameTest()
	{
		Engine.Echo = false;
		Engine.Reset();
		Application.platform = RuntimePlatform.Android;
		Engine.SceneBuilder = Scenes.Build;
		GameManager.settings = new GameManager.CSettings();
		PlayerManager.bNewHighScore = false;
		for (int i = 0; i < PlayerManager.advData.Length; i++) PlayerManager.advData[i].bActive = false;
		// The run's counters, as at the start of a run
		foreach (FieldInfo f in typeof(PlayerManager.CStats).GetFields().Where(f => f.FieldType == typeof(int))) f.SetValue(Stats, 0);
		GameManager.LoadGameData();
	}

	protected static PlayerManager.CStats Stats { get { return PlayerManager.GetStats(); } }

	/// <summary>A saved game past the first launch and its help screen.</summary>
	protected static void ReturningPlayer()
	{
		PlayerPrefs.SetInt("Saved", 1);
		PlayerPrefs.SetInt("LockMainMenuFirstTime", 0);
		GameManager.LoadGameData();
	}

	/// <summary>The main menu of a returning player, its buttons shown.</summary>
	protected static void MainMenu()
	{
		ReturningPlayer();
		Host.Launch();
		Host.Wait(0.5f);
	}

	/// <summary>A level as loaded from the menu, on its PreScene screen.</summary>
	protected static void Level(SceneData.eScene scene)
	{
		ReturningPlayer();
		Scenes.BuildLevel(scene);
		Host.Wait(0.5f);
	}

	/// <summary>The last control drawn with that style (or button text).</summary>
	protected static GUI.Drawn Control(string style)
	{
		GUI.Drawn d = Engine.Gui.LastOrDefault(c => c.kind != "label" && (c.style == style || (c.style == null && c.text == style)));
		Assert.True(d != null, "no control " + style + " on screen");
		return d;
	}

	/// <summary>Taps the centre of a control, then lets the screen change finish.</summary>
	protected static void Press(string style, float waitAfter = 0.5f)
	{
		GUI.Drawn d = Control(style);
		Host.Tap((d.rect.x + d.rect.width / 2) / Screen.width, 1 - (d.rect.y + d.rect.height / 2) / Screen.height);
		Host.Wait(waitAfter);
	}

	protected static void GoTo(string style, MenuManager.eMenuScreen screen)
	{
		Press(style);
		Assert.Equal(screen, MenuManager.currentScreen);
	}

	protected static bool Shows(string text)
	{
		return Engine.Gui.Any(d => d.kind == "label" && d.text != null && d.text.Contains(text));
	}

	protected static bool Logged(string text)
	{
		return Engine.Log.Any(l => l.Contains(text));
	}
}
