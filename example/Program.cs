// The start: launches the game as the phone and reads one command a line from standard input.
//   tap X Y        press and release at screen fractions X, Y (y up)
//   swipe DX       drag across the screen by DX screen widths
//   back           the phone's back key
//   look DX DY     mouse axes for one frame
//   wait SECONDS   run frames
//   offline, online
//   screen         what the last OnGUI drew
//   render         the last frame's draw list
//   gizmos [NAME]  the volume boxes drawn, NAME selected
//   quit
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	public static int Main()
	{
		Host.Launch();
		Host.Step();
		string line;
		while (!Application.quitRequested && (line = Console.ReadLine()) != null)
		{
			string[] word = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
			if (word.Length == 0) continue;
			Console.WriteLine("> " + line.Trim());
			try
			{
				if (!Run(word)) break;
			}
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
			{
				Console.WriteLine("usage: tap X Y | swipe DX | back | look DX DY | wait SECONDS | offline | online | screen | render | gizmos [NAME] | quit");
			}
		}
		return 0;
	}

	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	static bool Run(string[] word)
	{
		switch (word[0])
		{
		case "tap": Host.Tap(Number(word[1]), Number(word[2])); break;
		case "swipe": Host.Swipe(Number(word[1])); break;
		case "back": Host.Back(); break;
		case "look":
			Host.Look(Number(word[1]), Number(word[2]));
			Console.WriteLine("  camera angles " + Camera.main.transform.localEulerAngles);
			break;
		case "wait": Host.Wait(Number(word[1])); break;
		case "offline": Application.internetReachability = NetworkReachability.NotReachable; break;
		case "online": Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork; break;
		case "screen": Host.ScreenLines().ForEach(Console.WriteLine); break;
		case "render": Host.RenderLines().ForEach(Console.WriteLine); break;
		case "gizmos": Host.GizmoLines(word.Length > 1 ? string.Join(" ", word, 1, word.Length - 1) : null).ForEach(Console.WriteLine); break;
		case "quit": return false;
		default: throw new FormatException();
		}
		return true;
	}
}
