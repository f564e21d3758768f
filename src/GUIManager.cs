using UnityEngine;

/// <summary>
/// The in-game HUD, shown while the game runs and hidden by the menu screens. It holds the pause
/// button, which the phone's back key also presses, and in the sandbox the tutorial tips.
/// </summary>
public class GUIManager : MonoBehaviour
{
	// Seconds of play each tutorial tip stays on screen
	const float tutorialTipTime = 8;

	private static bool bHidden = true;
	private static float timeTutorialTip;

	public static void HideGUI()
	{
		bHidden = true;
	}

	public static void UnhideGUI()
	{
		bHidden = false;
		timeTutorialTip = Time.time;
	}

	void Update()
	{
		// The tips follow one another while the sandbox is played
		if (!bHidden && GameManager.sceneData.scene == SceneData.eScene.Sandbox && GameManager.TimePassed(timeTutorialTip) > tutorialTipTime)
		{
			MenuManager.nTutorialTip++;
			timeTutorialTip = Time.time;
		}
	}

	void OnGUI()
	{
		if (bHidden) return;
		GUI.skin = MenuManager.sGameGUISkin;

		// Pause
		Rect rect = MenuManager.AbsScreenCoord(0.06f, 0.91f, MenuManager.normalButtonSize.x, MenuManager.normalButtonSize.y);
		if (GUI.Button(rect, string.Empty, GUI.skin.GetStyle("Button_Pause")) || GameManager.bInputEscapePressed)
		{
			GameManager.bInputEscapePressed = false;
			MenuManager.ChangeCurrentScreen(MenuManager.eMenuScreen.Pause);
		}

		if (GameManager.sceneData.scene == SceneData.eScene.Sandbox)
			MenuManager.TutorialTips();
	}
}
