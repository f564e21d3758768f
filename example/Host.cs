// The host's part of the start: runs frames as the phone, presses the screen, and reads back what
// the stand-ins recorded. The example's commands and the tests both go through it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Host
{
	static MenuManager.eMenuScreen shownScreen;
	static MenuManager.eDialog shownDialog;

	/// <summary>Runs as the phone and loads the main menu, as the engine does at launch.</summary>
	public static void Launch()
	{
		Application.platform = RuntimePlatform.Android;
		Engine.SceneBuilder = Scenes.Build;
		Scenes.BuildMainMenu();
		shownScreen = (MenuManager.eMenuScreen)(-1);
		shownDialog = MenuManager.eDialog.None;
	}

	/// <summary>One frame; prints the menu screen or dialog when it changes.</summary>
	public static void Step()
	{
		Engine.Frame();
		if (MenuManager.currentScreen != shownScreen)
		{
			shownScreen = MenuManager.currentScreen;
			Engine.Print("[screen] " + shownScreen);
		}
		if (MenuManager.dialog.current != shownDialog)
		{
			shownDialog = MenuManager.dialog.current;
			Engine.Print("[dialog] " + shownDialog);
		}
	}

	public static void Wait(float seconds)
	{
		for (int frames = (int)Math.Round(seconds / Engine.Step); frames > 0; frames--) Step();
	}

	static Vector2 Pixel(float x, float y) { return new Vector2(x * Screen.width, y * Screen.height); }

	/// <summary>Screen fractions, y up: press, then release on the next frame.</summary>
	public static void Tap(float x, float y)
	{
		Engine.Press(Pixel(x, y));
		Step();
		Engine.Release();
		Step();
	}

	/// <summary>Drags across the middle of the screen by dx screen widths, over ten frames.</summary>
	public static void Swipe(float dx)
	{
		const int steps = 10;
		for (int i = 0; i <= steps; i++)
		{
			Engine.Press(Pixel(0.5f - dx / 2 + dx * i / steps, 0.5f));
			Step();
		}
		Engine.Release();
		Step();
	}

	/// <summary>The phone's back key.</summary>
	public static void Back()
	{
		Engine.PressKey(KeyCode.Escape);
		Step();
	}

	public static void Look(float dx, float dy)
	{
		Engine.SetAxis("Mouse X", dx);
		Engine.SetAxis("Mouse Y", dy);
		Step();
	}

	/// <summary>What the last OnGUI drew: texts once each, and the controls with their centres in screen fractions.</summary>
	public static List<string> ScreenLines()
	{
		List<string> lines = new List<string>();
		string last = null;
		foreach (GUI.Drawn d in Engine.Gui)
		{
			if (d.kind == "label")
			{
				if (!string.IsNullOrEmpty(d.text) && d.text != last) lines.Add("  " + d.text.Replace("\n", " / "));
				last = d.text;
				continue;
			}
			if (d.kind == "texture") continue;
			string at = string.Format(CultureInfo.InvariantCulture, " at {0:0.00} {1:0.00}", (d.rect.x + d.rect.width / 2) / Screen.width, 1 - (d.rect.y + d.rect.height / 2) / Screen.height);
			string what = string.IsNullOrEmpty(d.style) ? d.text : d.style;
			if (d.kind == "toggle") what += d.value > 0 ? " (on)" : " (off)";
			if (d.kind == "slider") what = d.value.ToString("0.00", CultureInfo.InvariantCulture);
			lines.Add("  [" + d.kind + " " + what + at + "]");
		}
		return lines;
	}

	/// <summary>The last frame's draw list: each camera pass with its objects and xNunity_SHAr.</summary>
	public static List<string> RenderLines()
	{
		List<string> lines = new List<string>();
		foreach (IGrouping<int, Engine.DrawCall> pass in Engine.Draws.GroupBy(d => d.pass))
		{
			lines.Add("  pass " + pass.Key + (pass.Key == 1 ? " (main)" : " (volume)") + ", xNunity_SHAr " + pass.First().SHAr + ": " + string.Join(", ", pass.Select(d => d.name)));
		}
		return lines;
	}

	/// <summary>OnDrawGizmos on all, OnDrawGizmosSelected on the named object: the cubes drawn.</summary>
	public static List<string> GizmoLines(string selected)
	{
		Engine.DrawGizmos(selected == null ? null : GameObject.Find(selected));
		return Engine.Cubes.Select(c => "  " + c).ToList();
	}
}
