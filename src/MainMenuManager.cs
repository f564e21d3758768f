using UnityEngine;
using System;
using GA;
using GA.API;

public class MainMenuManager : MenuManager 
{
	public enum eMenuChapter {MenuChapterI, MenuChapterII, MenuChapterIII, MenuChapterIV, MenuChapterV};
	public enum eMenuScene {MenuSceneI, MenuSceneII, MenuSceneIII, MenuSceneIV, MenuSceneV};
	private const float maxIniTime = 10; // The time the logo stays at the beginning
	
	public Texture[] textureChapterSel;		// Array of images texture for the chapters selection screen
	public Texture[] textureSceneSel;		// Array of images texture for the scenes selection screen
	
	private sWindowsScroll chapterSelWS;	// Scroll of windows only for the chapters selection screen
	private sWindowsScroll sceneSelWS;		// Scroll of windows only for the scenes selection screen
	
	private int maxSceneSel;	// Number of scenes per chapter
	private float timeIniLogoScroll;	// Time passed since the initial logo appears
	private bool bIniTimePassed;		// Has the initial logo been seeing long enough?
	private int openingChapterPlay;		// Opening chapter when launching the game
	
	public override void Start() 
	{		
		// Initialization of common variables
		base.Start();
		
		// Chapter selection scroll
		chapterSelWS.num = GameManager.maxChapters;
		
		maxSceneSel = GameManager.maxScenes / GameManager.maxChapters;
		
		// Ready chapter
		chapterSelWS.sel = GameManager.openingChapterPlay;
		chapterSelWS.rect = new Rect(0.5f, 0.5f, 0.5f, 0.9f);
		chapterSelWS.maxDistX = 0.35f;
		chapterSelWS.minRelSize = 0.6f;
		
		// Scene selection scroll
		sceneSelWS.num = maxSceneSel;
		sceneSelWS.sel = GameManager.openingScenePlay % maxSceneSel;
		sceneSelWS.rect = new Rect(0.5f, 0.5f, 0.5f, 0.9f);
		sceneSelWS.maxDistX = 0.35f;
		sceneSelWS.minRelSize = 0.6f;

		InitCurrentScreen();

		CameraFade.StartAlphaFade(Color.black, true, 5);
		
		// Initial logo scroll
		timeIniLogoScroll = Time.time;

		// Set false because if we land again in Main Menu we don't want transitions from
		// Heyzap video or simulated video
		bIniTimePassed = false;
	}
	
	public override void InitCurrentScreen()
	{
		switch (currentScreen)
		{
		case eMenuScreen.Main:
			LightBackground ();
			break;	
		case eMenuScreen.ChapterSel:
			DarkBackground ();
			scrollX = chapterSelWS.sel * chapterSelWS.maxDistX;
			newScrollX = scrollX;
			maxScrollX = (chapterSelWS.num - 1) * chapterSelWS.maxDistX;
			break;
		case eMenuScreen.SceneSel:
			DarkBackground ();
			if (chapterSelWS.sel != GameManager.openingChapterPlay)
			{
				sceneSelWS.sel = 0;
			}
			else
			{
				sceneSelWS.sel = GameManager.openingScenePlay % maxSceneSel;
			}
			scrollX = sceneSelWS.sel * sceneSelWS.maxDistX;
			newScrollX = scrollX;
			maxScrollX = (sceneSelWS.num - 1) * sceneSelWS.maxDistX;
			break;
		}
		base.InitCurrentScreen();
	}

	// Get the gems price for unlocking a level
	int GetPriceGemsUnlockScene (int nScene)
	{
		switch((SceneData.eScene) nScene)
		{
		case SceneData.eScene.Scene_I: 		return 0;	
		case SceneData.eScene.Scene_II: 	return 1000;
		case SceneData.eScene.Scene_III: 	return 2000;
		case SceneData.eScene.Scene_IV: 	return 3000;
		case SceneData.eScene.Scene_V: 		return 5000;
			
		case SceneData.eScene.Scene_VI: 	return 9000;
		case SceneData.eScene.Scene_VII: 	return 3000;
		case SceneData.eScene.Scene_VIII: 	return 4000;
		case SceneData.eScene.Scene_IX: 	return 5000;
		case SceneData.eScene.Scene_X: 		return 8000;
			
		case SceneData.eScene.Scene_XI: 	return 12000;
		case SceneData.eScene.Scene_XII: 	return 4000;
		case SceneData.eScene.Scene_XIII: 	return 5000;
		case SceneData.eScene.Scene_XIV: 	return 6000;
		case SceneData.eScene.Scene_XV: 	return 10000;
			
		case SceneData.eScene.Scene_XVI: 	return 0;	
		case SceneData.eScene.Scene_XVII: 	return 4000;
		case SceneData.eScene.Scene_XVIII: 	return 5000;
		case SceneData.eScene.Scene_XIX: 	return 6000;
		case SceneData.eScene.Scene_XX: 	return 10000;

		case SceneData.eScene.Scene_XXI: 	return 0;	
		case SceneData.eScene.Scene_XXII: 	return 4000;
		case SceneData.eScene.Scene_XXIII: 	return 5000;
		case SceneData.eScene.Scene_XXIV: 	return 6000;
		case SceneData.eScene.Scene_XXV: 	return 10000;
			
		case SceneData.eScene.Sandbox: 	return 0;			
		case SceneData.eScene.Camp: return 0;
		case SceneData.eScene.MainMenu: return 0;
		default:	break;
		}
		
		return 0;
	}
		
	// Load the selected level
	void LoadScene (eMenuChapter idChapter, eMenuScene idScene)
	{
		if(!GameManager.isPC && GameManager.settings.AdMob)
		{
		AdMobPlugin.HideBannerView();
		AdMobPluginManager.UnregisterAdMobEvents();
		}
		
		if(previousScreen == eMenuScreen.GameHelp){	// check if we are coming from help (so level select)
Application.LoadLevel(GameManager.GetSceneLoadName( 25 ));
		}
		else
		Application.LoadLevel(GameManager.GetSceneLoadName(((int) idChapter) * maxSceneSel + ((int) idScene)));
		Destroy(GameObject.Find("/Scripts"));	
	}
		
	void MenuScreenMain ()
	{		
		// Has the initial time passed?
		float ctPassed = GameManager.TimePassed(timeIniLogoScroll);
		if(GameManager.isPC || HeyzapManager.bStartVideoPlayed) {ctPassed = maxIniTime + 1;}
		if (!bIniTimePassed && ctPassed > maxIniTime)
		{
			// If the initial logo is off the screen, we can activate the video player and play again
			CameraFade.StartAlphaFade(new Color32(255, 255, 255, 255), true, 1);
			HeyzapManager.bStartVideoPlayed = true;
			
			bIniTimePassed = true;
		}
		
		float ypos = 0.62f;
		
		GUI.DrawTexture(AbsScreenCoord(0.5f, ypos, 0.75f, 0.75f), textureMisc[0]);
		
		if (!bIniTimePassed)
		{
			// Only loading text
			DrawText(new Vector2(0.5f, 0.2f), LanguageManager.GetString(LanguageManager.eStrings.Loading), null, GetFontSize(eFontSize.VeryBig), TextAnchor.MiddleCenter, textColorNormal);
			return;
		}

		// Main buttons
		bool bButtonPressed = false;
		
		// Leaderboards
		Rect rect;
		GUIStyle style;
		const float midX = 0.5f; 
		const float disX = 0.11f;
		const float gapX = 0.02f;
		const float fromY = 0.25f; 
		const float disY = 0.03f;
		
		rect = new Rect(midX - disX * 3 - gapX, fromY + disY * 3, normalButtonSize.x, normalButtonSize.y);
		style = GUI.skin.GetStyle("Button_Leaderboards");
		if (GUIButton(rect, style, LanguageManager.GetString(LanguageManager.eStrings.Leaderboards)))
		{
			bButtonPressed = true;

			// You are offline
			if (Application.internetReachability == NetworkReachability.NotReachable)
			{
				SetCurrentDialog (eDialog.YouAreOffline);
			}
			// Have a live connection
			else
			{
				// Not PC
				if(!GameManager.isPC && GameManager.settings.HeyZap){
					Heyzap.showLeaderboards(HeyzapManager.GetStringLevelID(1));
				
				Design.NewEvent("Game:EnterLeaderboards");
			}
			}
		}
		
		// Achievements
		rect = new Rect(midX - disX * 2 - gapX, fromY + disY * 2, normalButtonSize.x, normalButtonSize.y);
		style = GUI.skin.GetStyle("Button_Achievements");
		if (GUIButton(rect, style, LanguageManager.GetString(LanguageManager.eStrings.Achievements)))
		{
			bButtonPressed = true;

			// You are offline
			if (Application.internetReachability == NetworkReachability.NotReachable)
			{
				SetCurrentDialog (eDialog.YouAreOffline);
			}
			// Have a live connection
			else
			{
				// Not PC
				if(!GameManager.isPC && GameManager.settings.HeyZap){
					Heyzap.showAchievements();
				
				Design.NewEvent("Game:EnterAchievements");
			}
			}
		}

		// Store
		rect = new Rect(midX - disX - gapX, fromY + disY, normalButtonSize.x, normalButtonSize.y);
		style = GUI.skin.GetStyle("Button_Buy");
		if (GUIButton(rect, style, LanguageManager.GetString(LanguageManager.eStrings.Store)))
		{
			bButtonPressed = true;
			ChangeCurrentScreen(eMenuScreen.Store);
		}

		// Play
		rect = new Rect(midX, fromY + disY * 2, bigButtonSize.x, bigButtonSize.y);
		style = GUI.skin.GetStyle("Button_Play");
		if (GUIButton(rect, style, LanguageManager.GetString(LanguageManager.eStrings.Play)))
		{
			bButtonPressed = true;
			ChangeCurrentScreen(eMenuScreen.ChapterSel);
		}

		// Spells
		rect = new Rect(midX + disX + gapX, fromY + disY, normalButtonSize.x, normalButtonSize.y);
		style = GUI.skin.GetStyle("Button_Spells");
		if (GUIButton(rect, style, LanguageManager.GetString(LanguageManager.eStrings.Spells)))
		{
			bButtonPressed = true;
			ChangeCurrentScreen(eMenuScreen.Spells);
		}

		// Settings
		rect = new Rect(midX + disX * 2 + gapX, fromY + disY * 2, normalButtonSize.x, normalButtonSize.y);
		style = GUI.skin.GetStyle("Button_Settings");
		if (GUIButton(rect, style, LanguageManager.GetString(LanguageManager.eStrings.Settings)))
		{
			bButtonPressed = true;
			ChangeCurrentScreen(eMenuScreen.Settings);
		}

		// Help
		rect = new Rect(midX + disX * 3 + gapX, fromY + disY * 3, normalButtonSize.x, normalButtonSize.y);
		style = GUI.skin.GetStyle("Button_Help");
		if (GUIButton(rect, style, LanguageManager.GetString(LanguageManager.eStrings.GameHelp)))
		{
			bButtonPressed = true;
			ChangeCurrentScreen(eMenuScreen.GameHelp);
		}
		
		// Heyzap

		if(GameManager.settings.HeyZap)
		{

		// More games
		rect = new Rect(0.06f, 0.91f, normalButtonSize.x, normalButtonSize.y);
		style = GUI.skin.GetStyle("Button_MoreGames");
		if (GUIButton(rect, style, LanguageManager.GetString(LanguageManager.eStrings.MoreGames)))
		{
			bButtonPressed = true;
			
			Design.NewEvent("Game:PressMoreGames");

			// You are offline
			if (Application.internetReachability == NetworkReachability.NotReachable)
			{
				SetCurrentDialog (eDialog.YouAreOffline);
			}
			else
			{
				// Not PC
				if(!GameManager.isPC && HZVideoAd.isAvailable("more_games_button"))
				{
					HZVideoAd.show("more_games_button");
					HZVideoAd.fetch("more_games_button");
					
				Design.NewEvent("Game:PressMoreGamesSuccessful");
				}
				else
				{
					SetCurrentDialog (eDialog.NoVideosAvailable);
				}
			}
		}
		
		// Heyzap icon
		rect = new Rect(0.09f, 0.08f, 0.14f, 0.1f);
		style = GUI.skin.GetStyle("Button_Heyzap");
		if (GUIButton(rect, style, null))
		{
			bButtonPressed = true;

			// You are offline
			if (Application.internetReachability == NetworkReachability.NotReachable)
			{
				SetCurrentDialog (eDialog.YouAreOffline);
			}
			else
			{
				// Not PC
				if(!GameManager.isPC){
					Heyzap.checkin();

					Design.NewEvent("Game:PressHeyzap");

				}
			}
		}
		}
		// Lite icon
		rect = new Rect(0.935f, 0.88f, 0.09f, 0.09f * ScreenRatio());
		style = GUI.skin.GetStyle("Button_ZALite");
		if (GUIButton(rect, style, null))
		{
			// Lite link
			Application.OpenURL("market://details?id=com.WelroRio.ZombieAwakeningLite");

			Design.NewEvent("Game:PressLite");
			
		}  
		// HD icon
		rect = new Rect(0.935f, 0.71f, 0.09f, 0.09f * ScreenRatio());
		style = GUI.skin.GetStyle("Button_ZAHD");
		if (GUIButton(rect, style, null))
		{
			
			// HD link
			Application.OpenURL("market://details?id=com.WelroRio.ZombieAwakening");

			Design.NewEvent("Game:PressHD");			
		}  
		// Premium icon
		rect = new Rect(0.935f, 0.54f, 0.09f, 0.09f * ScreenRatio());
		style = GUI.skin.GetStyle("Button_ZAPremium");
		if (GUIButton(rect, style, null))
		{
			// Premium link
			Application.OpenURL("market://details?id=com.WelroRio.ZombieAwakeningPremium");

			Design.NewEvent("Game:PressPremium");
		}
		
		// Studio logo
		rect = new Rect(0.92f, 0.10f, 0.2f, 0.1f * ScreenRatio());
		style = GUI.skin.GetStyle("Button_ZalriVoLogo");
		if (GUIButton(rect, style, null))
		{
		Design.NewEvent("Game:PressZalriVo");
		}  

		if (bButtonPressed && !GameManager.isPC && GameManager.settings.AdMob)
			AdMobPlugin.RequestBannerAd(AdMobPluginManager.sIsTesting);
		
		// Back button with Android device
		if (!AnyActiveDialog() && GameManager.bInputEscapePressed)
		{
			GameManager.bInputEscapePressed = false;
			SetCurrentDialog (eDialog.ExitGame);
		}
	}
	
	void WindowChapterSel (int id, Rect windowRect, bool bRelSize, bool bDarken, bool bTexts, bool bAlphaTexts)
	{
		// Adjust the window size according to the horizontal distance
		float sizeFactor = 1;
		if (bRelSize)
		{
			float realDisX = Mathf.Abs(Mathf.Clamp(windowRect.x, 0, 1) - 0.5f);
			sizeFactor = 1 - (1 - chapterSelWS.minRelSize) * (realDisX * 2);
		}

		windowRect.width *= sizeFactor;
		windowRect.height *= sizeFactor;
		
		if (windowRect.x - windowRect.width / 2 > 1)
			return;
					
		bool unlocked = PlayerManager.GetStats().GetUnlockedScene(id * maxSceneSel);
		Texture texture = textureChapterSel[id];
		int priceGems = GetPriceGemsUnlockScene(id * maxSceneSel);
		bool bCanUnlockWithGems = PlayerManager.GetStats().GetGems() >= priceGems;
		string productID = null;
		if (id == chapterSelWS.sel &&  !unlocked)
		{
			if (!bCanUnlockWithGems)
				payWithMoney = true;
			
			if (IABPluginManager.IsQueryReady())
			{
				productID = IABPluginManager.GetProductID(IABPluginManager.eProducts.ChapterIITheCemetery + id - 1);
			}
		}

		// Darken inactive windows
		if (bDarken)
		{
			float unscaledDis = 1 - (1 - chapterSelWS.minRelSize) / 3;
			float grade = (sizeFactor - unscaledDis) / (1 - unscaledDis);
			float maxDark = 0.7f;
			grade = grade * (1 - maxDark) + maxDark;
			grade = Mathf.Clamp01(grade);
			GUI.color = new Color(grade, grade, grade, 1);
		}

		// Background
		GUI.DrawTexture(AbsScreenCoord(windowRect), textureMisc[1]);

		// Activate on new popup if not shown and not trasitioning
		if (!AnyActiveDialog())
		{
			// Za roo tap
			if (id != chapterSelWS.sel && CheckInputUpRect(AbsInputCoord(windowRect)) && LatestInputNear())
			{
				if (Mathf.Abs(0.5f - RelScreenX(GetInputPos().x)) > windowRect.width * 0.48f / sizeFactor)
				{
					SetNewScrollX(id * chapterSelWS.maxDistX);
				}
			}

			// Icon
			Rect iconRect = new Rect(windowRect.x, windowRect.y + windowRect.height * 0.015f, windowRect.width * 0.8f, windowRect.width * 0.8f * ScreenRatio());
			GUI.DrawTexture(AbsScreenCoord(iconRect), texture);
			
			// If this chapter is active opens scene selection screen
			if (id == chapterSelWS.sel && unlocked && CheckInputUpRect(AbsInputCoord(iconRect)) && LatestInputNear()
				&& GameManager.RealtimePassed(dialog.time) > 0.5f && nextScreen != eMenuScreen.SceneSel)
			{
				SFXManager.PutSound(SFXManager.eSFX.UI_Button, SFXManager.cameraAS);
				ChangeCurrentScreen(eMenuScreen.SceneSel);
			}
		}
		
		// Locked chapters
		if (!unlocked)
		{
			// Unlock with gems button
			Vector2 size = bigButtonSize * sizeFactor;
			windowRect = new Rect(windowRect.x, windowRect.y, size.x, size.y);
			GUIStyle style = GUI.skin.GetStyle("Button_Unlock");
			if (id == chapterSelWS.sel)
			{
				if (GUIButton(windowRect, style, null))
				{
					// Buy with money
					if (payWithMoney)
					{
						GoogleIAB.purchaseProduct(productID, GameManager.sSecretKey);
						Design.NewEvent("Game:PressPurchaseGoogleIAB");
					}
					// Buy with gems
					else
					{
						if (bCanUnlockWithGems)
						{
							SetCurrentDialog(eDialog.UnlockWithGems, priceGems, id * maxSceneSel);
						}
						else
						{
							SetCurrentDialog(eDialog.NotEnoughGems);
						}
					}
				}
			}
			else
			{
				GUI.DrawTexture(AbsScreenCoord(windowRect), style.normal.background);
			}
		}
		
		// Draw text elements
		if (bTexts && Mathf.Abs(1 - sizeFactor) < 0.0001f)
		{
			sizeFactor = 1;
			windowRect = chapterSelWS.rect;
			
			// Chapter name - subtitle
			Vector2 pos = new Vector2(windowRect.x, windowRect.y + (windowRect.height) / 2 - 0.11f * sizeFactor);
			DrawText(pos, LanguageManager.GetString((LanguageManager.eStrings)((int)LanguageManager.eStrings.ChapterI + id)), null, GetFontSize(eFontSize.Normal) * sizeFactor, TextAnchor.MiddleCenter, textColorNormal);
			pos.y -= GetFontSize(eFontSize.Normal, true) * 0.8f * sizeFactor;
			DrawText(pos, LanguageManager.GetString((LanguageManager.eStrings)((int)LanguageManager.eStrings.TheVillage + id)), null, GetFontSize(eFontSize.Normal) * sizeFactor, TextAnchor.MiddleCenter, textColorActive);
			
			if (unlocked)
			{
				// High score text
				pos = new Vector2(windowRect.x, windowRect.y - (windowRect.height) / 2 + 0.11f * sizeFactor);
				string middleStr = LanguageManager.GetString(LanguageManager.eStrings.HighScore) + ":";
				string rightStr = " " + PlayerManager.GetStats().GetHighScoreChapter(id).ToString("N0", LanguageManager.GetCurrentCultureInfo());
				GUIContent middleContent = new GUIContent(middleStr);
				GUIContent rightContent = new GUIContent(rightStr);
				sTextsStyle.fontSize = (int) AbsScreenY(GetFontSize(eFontSize.Normal) * sizeFactor);
				float leftSizeX = RelScreenX(sTextsStyle.CalcSize(middleContent).x);
				float rightSizeX = RelScreenX(sTextsStyle.CalcSize(rightContent).x);		
				DrawText(pos - new Vector2(rightSizeX / 2, 0), middleStr, null, GetFontSize(eFontSize.Normal) * sizeFactor, TextAnchor.MiddleCenter, textColorNormal);
				DrawText(pos + new Vector2(leftSizeX / 2, 0), rightStr, null, GetFontSize(eFontSize.Normal) * sizeFactor, TextAnchor.MiddleCenter, textColorActive);
				
				// Best stars
				DrawStars(new Vector2(windowRect.x, windowRect.y - 0.26f * sizeFactor), GetFontSize(eFontSize.Normal, true), PlayerManager.GetStats().GetStarsChapter(id));
			}
			else
			{
				pos = new Vector2(windowRect.x, windowRect.y - 0.27f * sizeFactor);
				Vector2 checkBoxSize;
				Vector2 checkBoxPos;
				Rect chaptersCheckBox;

				// Money option enabled
				if (id < 3)
				{
					// Select box
					string selectString = "<< " + LanguageManager.GetString(LanguageManager.eStrings.Select) + " >>";
					GUIContent selectContent = new GUIContent (selectString);
					sTextsStyle.fontSize = (int)AbsScreenY(GetFontSize(eFontSize.Small));
					float selectSizeX = RelScreenX(sTextsStyle.CalcSize(selectContent).x) + 0.02f;
					DrawText(pos, selectString, null, GetFontSize(eFontSize.Small), TextAnchor.MiddleCenter, textColorNormal);
					checkBoxSize = new Vector2((windowRect.width * 0.875f - selectSizeX) / 2, GetFontSize(eFontSize.Small, true) * 1.6f);
					checkBoxPos = new Vector2(pos.x - (selectSizeX + checkBoxSize.x) / 2, pos.y + GetFontSize(eFontSize.Small, true) * 0.05f);
					chaptersCheckBox = new Rect(checkBoxPos.x, checkBoxPos.y, checkBoxSize.x, checkBoxSize.y);
					// GUI.toggle bug ignore touch input
					if (AnyInputInsideRect(AbsInputCoord(chaptersCheckBox)))
					{
						bInputOnGUI = true;
					}
					bool payWithMoneyActive = GUI.Toggle(AbsScreenCoord(chaptersCheckBox), !payWithMoney, string.Empty, GUI.skin.GetStyle("SelectBox"));
					if (payWithMoneyActive && payWithMoney && !AnyActiveDialog())
					{
						if (!bCanUnlockWithGems)
						{
							SetCurrentDialog(eDialog.NotEnoughGems);
						}
						else
						{
							payWithMoney = false;
							SFXManager.PutSound(SFXManager.eSFX.UI_Toggle_Button_On, SFXManager.cameraAS);
						}
					}
					
					// Unlocking with gems
					DrawText(new Vector2(checkBoxPos.x - GetFontSize(eFontSize.Small, true) * 0.15f, pos.y), priceGems.ToString("N0", LanguageManager.GetCurrentCultureInfo()), textureMisc[2], GetFontSize(eFontSize.Small), TextAnchor.MiddleCenter, textColorGems);
					
					// Unlocking with money
					checkBoxPos = new Vector2(pos.x + (selectSizeX + checkBoxSize.x) / 2, pos.y + GetFontSize(eFontSize.Small, true) * 0.05f);
					chaptersCheckBox = new Rect(checkBoxPos.x, checkBoxPos.y, checkBoxSize.x, checkBoxSize.y);
				}
				// Money option disabled
				else
				{
					payWithMoney = true;
					
					checkBoxSize = new Vector2(windowRect.width * 0.3f, GetFontSize(eFontSize.Small, true) * 1.6f);
					checkBoxPos = new Vector2(pos.x, pos.y + GetFontSize(eFontSize.Small, true) * 0.05f);
					chaptersCheckBox = new Rect(checkBoxPos.x, checkBoxPos.y, checkBoxSize.x, checkBoxSize.y);
				}
				
				// Unlocking with 2nd concept - DLC
				if (id < 3 || PlayerManager.GetStats().GetUnlockedScene((int) SceneData.eScene.Scene_XV))
				{
					// GUI.toggle bug ignore touch input
					if (AnyInputInsideRect(AbsInputCoord(chaptersCheckBox)))
					{
						bInputOnGUI = true;
					}
					bool bPayWithMoneyActive = GUI.Toggle(AbsScreenCoord(chaptersCheckBox), payWithMoney, string.Empty, GUI.skin.GetStyle("SelectBox"));
					if (bPayWithMoneyActive && !payWithMoney && !AnyActiveDialog())
					{
						payWithMoney = true;
						SFXManager.PutSound(SFXManager.eSFX.UI_Toggle_Button_On, SFXManager.cameraAS);
					}
					
					string priceMoney = null;
					if (IABPluginManager.IsQueryReady())
					{
						// Get product price
						priceMoney = IABPluginManager.GetPriceFromProductID(productID);
					}
					else
					{
						#if UNITY_EDITOR
						if (GameManager.isPC)
							priceMoney = "0.99 USD";
						#endif
					}
					DrawText(new Vector2(checkBoxPos.x, pos.y), priceMoney, null, GetFontSize(eFontSize.Small), TextAnchor.MiddleCenter, textColorActive);

					pos.y -= GetFontSize(eFontSize.Small, true) * 1.2f;
				}
				
				// Hint text under the price
				if (id < 3)
				{
					DrawText(pos, LanguageManager.GetString(LanguageManager.eStrings.BuyToUnlockChapter), null, GetFontSize(eFontSize.VerySmall), TextAnchor.MiddleCenter, textColorActive);
				}
			}
		}
		
		// Restore color
		GUI.color = Color.white;
	}
	
	void MenuScreenChapterSel ()
	{
		// Active chapter
		chapterSelWS.sel = Mathf.RoundToInt(scrollX / chapterSelWS.maxDistX);
		chapterSelWS.sel = Mathf.Clamp(chapterSelWS.sel, 0, chapterSelWS.num - 1);
		// If the screen is not moved enlarge the centered element
		if (!AnyInput() && Mathf.Abs(scrollX - newScrollX) < 0.01f)
		{
			SetNewScrollX(chapterSelWS.sel * chapterSelWS.maxDistX);
		}
		
		// Back elements
		for (int i = 0; i < chapterSelWS.num; i++)
		{
			if (i != chapterSelWS.sel)
			{
				WindowChapterSel (i, new Rect(chapterSelWS.rect.x + i * chapterSelWS.maxDistX - scrollX, chapterSelWS.rect.y, chapterSelWS.rect.width, chapterSelWS.rect.height), true, true, false, false);
			}
		}
		// Front element
		WindowChapterSel (chapterSelWS.sel, new Rect(chapterSelWS.rect.x + chapterSelWS.sel * chapterSelWS.maxDistX - scrollX, chapterSelWS.rect.y, chapterSelWS.rect.width, chapterSelWS.rect.height), true, true, true, true);
		
		// Gems
		string gemsStr = PlayerManager.GetStats().GetGems().ToString("N0", LanguageManager.GetCurrentCultureInfo());
		DrawText(new Vector2(0.52f, 0.93f), gemsStr, textureMisc[2], GetFontSize(eFontSize.Normal), TextAnchor.MiddleLeft, textColorGems);

		// Free gems button
		Rect rect = new Rect(0.94f, 0.91f, normalButtonSize.x, normalButtonSize.y);
		GUIStyle style = GUI.skin.GetStyle("Button_FreeGems");
		if (GUIButton(rect, style, null))
		{
			if (Application.internetReachability == NetworkReachability.NotReachable)
			{
				// No internet connection
				SetCurrentDialog (eDialog.YouAreOffline);
			}
			else
			{
				if (!GameManager.isPC && GameManager.settings.HeyZap && HZIncentivizedAd.isAvailable())
				{
					HZIncentivizedAd.show();
					HZIncentivizedAd.fetch();
				}
				else
				{
					SetCurrentDialog (eDialog.NoVideosAvailable);
				}
				
			}

			Design.NewEvent("Game:PressFreeGems");
		}

		// Free gems button text
		DrawText(new Vector2(rect.x - rect.width / 1.8f, rect.y), string.Format(LanguageManager.GetString(LanguageManager.eStrings.FreeGems), 100), null, GetFontSize(eFontSize.VerySmall), TextAnchor.MiddleRight, textColorActive);

		// Back button
		BackButton(eMenuScreen.Main);
	}
	
	void WindowSceneSel (int id, Rect windowRect, bool bRelSize, bool bDarken, bool bTexts, bool bAlphaTexts)
	{
		// Adjust the window size according to the horizontal distance
		float sizeFactor = 1;
		if (bRelSize)
		{
			float realDisX = Mathf.Abs(Mathf.Clamp(windowRect.x, 0, 1) - 0.5f);
			sizeFactor = 1 - (1 - chapterSelWS.minRelSize) * (realDisX * 2);
		}
		windowRect.width *= sizeFactor;
		windowRect.height *= sizeFactor;
		
		if (windowRect.x - windowRect.width / 2 > 1)
			return;
		
		bool unlocked = PlayerManager.GetStats().GetUnlockedScene(chapterSelWS.sel * maxSceneSel + id);
		Texture texture = textureSceneSel[chapterSelWS.sel * maxSceneSel + id];
		int priceGems = GetPriceGemsUnlockScene(chapterSelWS.sel * maxSceneSel + id);
		bool bCanUnlockWithGems = PlayerManager.GetStats().GetGems() >= priceGems;
				
		// Darken inactive windows
		if (bDarken)
		{
			float unscaledDis = 1 - (1 - sceneSelWS.minRelSize) / 3;
			float grade = (sizeFactor - unscaledDis) / (1 - unscaledDis);
			float maxDark = 0.7f;
			grade = grade * (1 - maxDark) + maxDark;
			grade = Mathf.Clamp01(grade);
			GUI.color = new Color(grade, grade, grade, 1);
		}
		
		// Background
		GUI.DrawTexture(AbsScreenCoord(windowRect), textureMisc[1]);
		
		// Activate on new popup if not shown and not trasitioning
		if (!AnyActiveDialog())
		{
			// Za roo tap
			if (id != sceneSelWS.sel && CheckInputUpRect(AbsInputCoord(windowRect)) && LatestInputNear())
			{
				if (Mathf.Abs(0.5f - RelScreenX(GetInputPos().x)) > windowRect.width * 0.48f / sizeFactor)
				{
					SetNewScrollX(id * sceneSelWS.maxDistX);
				}
			}
			
			// Icon
			Rect iconRect = new Rect(windowRect.x, windowRect.y + windowRect.height * 0.015f, windowRect.width * 0.8f, windowRect.width * 0.8f * ScreenRatio());
			GUI.DrawTexture(AbsScreenCoord(iconRect), texture);
			
			// Scene loading
			if (id == sceneSelWS.sel && unlocked && CheckInputUpRect(AbsInputCoord(iconRect)) && LatestInputNear()
				&& GameManager.RealtimePassed(dialog.time) > 0.5f && nextScreen != eMenuScreen.Loading)
			{
				SFXManager.PutSound(SFXManager.eSFX.UI_Button, SFXManager.cameraAS);
				ChangeCurrentScreen(eMenuScreen.Loading);
			}
		}
		
		// Locked chapters
		if (!unlocked)
		{
			// Unlock with gems button
			Vector2 size = bigButtonSize * sizeFactor;
			windowRect = new Rect(windowRect.x, windowRect.y, size.x, size.y);
			GUIStyle style = GUI.skin.GetStyle("Button_Unlock");
			if (id == sceneSelWS.sel)
			{
				if (GUIButton(windowRect, style, null))
				{
					if (bCanUnlockWithGems)
					{
						SetCurrentDialog(eDialog.UnlockWithGems, priceGems, chapterSelWS.sel * maxSceneSel + id);
					}
					else
					{
						SetCurrentDialog(eDialog.NotEnoughGems);
					}
				}
			}
			else
			{
				GUI.DrawTexture(AbsScreenCoord(windowRect), style.normal.background);
			}
		}
		
		// Draw text elements
		if (bTexts && Mathf.Abs(1 - sizeFactor) < 0.0001f)
		{
			sizeFactor = 1;
			windowRect = sceneSelWS.rect;
			
			// Scene name - subtitle
			Vector2 pos = new Vector2(windowRect.x, windowRect.y +(windowRect.height) / 2 - 0.11f * sizeFactor);
			DrawText(pos, LanguageManager.GetString((LanguageManager.eStrings)((int) LanguageManager.eStrings.SceneI + chapterSelWS.sel * maxSceneSel + id)), null, GetFontSize(eFontSize.Normal) * sizeFactor, TextAnchor.MiddleCenter, textColorNormal);
			pos.y -= GetFontSize(eFontSize.Normal, true) * 0.8f * sizeFactor;
			DrawText(pos, LanguageManager.GetString((LanguageManager.eStrings)((int) LanguageManager.eStrings.VillageI + chapterSelWS.sel * maxSceneSel + id)), null, GetFontSize(eFontSize.Normal) * sizeFactor, TextAnchor.MiddleCenter, textColorActive);

			if (unlocked)
			{
				// High score text
				pos = new Vector2(windowRect.x, windowRect.y - (windowRect.height) / 2 + 0.11f * sizeFactor);
				string middleStr = LanguageManager.GetString(LanguageManager.eStrings.HighScore) + ":";
				string rightStr = " " + PlayerManager.GetStats().GetHighScoreScene(chapterSelWS.sel * maxSceneSel + id).ToString("N0", LanguageManager.GetCurrentCultureInfo());
				GUIContent middleContent = new GUIContent(middleStr);
				GUIContent rightContent = new GUIContent(rightStr);
				sTextsStyle.fontSize = (int) AbsScreenY(GetFontSize(eFontSize.Normal) * sizeFactor);
				float leftSizeX = RelScreenX(sTextsStyle.CalcSize(middleContent).x);
				float rightSizeX = RelScreenX(sTextsStyle.CalcSize(rightContent).x);		
				DrawText(pos - new Vector2(rightSizeX / 2, 0), middleStr, null, GetFontSize(eFontSize.Normal) * sizeFactor, TextAnchor.MiddleCenter, textColorNormal);
				DrawText(pos + new Vector2(leftSizeX / 2, 0), rightStr, null, GetFontSize(eFontSize.Normal) * sizeFactor, TextAnchor.MiddleCenter, textColorActive);

				// Best stars
				DrawStars(new Vector2(windowRect.x, windowRect.y - 0.26f * sizeFactor), GetFontSize(eFontSize.Normal, true), PlayerManager.GetStats().GetStarsScene(chapterSelWS.sel * maxSceneSel + id));
			}
			else
			{
				pos = new Vector2(windowRect.x, windowRect.y - 0.27f * sizeFactor);
				
				Vector2 checkBoxSize = new Vector2(windowRect.width * 0.3f, GetFontSize(eFontSize.Small, true) * 1.6f);
				Vector2 checkBoxPos = new Vector2(pos.x, pos.y + GetFontSize(eFontSize.Small, true) * 0.05f);
				
				Rect rect = new Rect(checkBoxPos.x, checkBoxPos.y, checkBoxSize.x, checkBoxSize.y);
				
				GUI.Toggle(AbsScreenCoord(rect), bCanUnlockWithGems, string.Empty, GUI.skin.GetStyle("SelectBox"));
				
				DrawText(new Vector2(checkBoxPos.x - GetFontSize(eFontSize.Small, true) * 0.15f, pos.y), priceGems.ToString("N0", LanguageManager.GetCurrentCultureInfo()), textureMisc[2], GetFontSize(eFontSize.Small), TextAnchor.MiddleCenter, textColorGems);
				
				pos.y -= GetFontSize(eFontSize.Small, true) * 1.2f;
				DrawText(pos, LanguageManager.GetString(LanguageManager.eStrings.BuyToUnlockScene), null, GetFontSize(eFontSize.VerySmall), TextAnchor.MiddleCenter, textColorActive);
			}
		}
		
		// Restore color
		GUI.color = Color.white;
	}
	
	void MenuScreenSceneSel ()
	{
		// Active chapter
		sceneSelWS.sel = Mathf.RoundToInt(scrollX / sceneSelWS.maxDistX);
		sceneSelWS.sel = Mathf.Clamp(sceneSelWS.sel, 0, sceneSelWS.num - 1);
		// If the screen is not moved enlarge the centered element
		if (!AnyInput() && Mathf.Abs(scrollX - newScrollX) < 0.01f)
		{
			SetNewScrollX(sceneSelWS.sel * sceneSelWS.maxDistX);
		}
		
		// Back elements
		for (int i = 0; i < sceneSelWS.num; i++)
		{
			if (i != sceneSelWS.sel)
			{
				WindowSceneSel (i, new Rect(sceneSelWS.rect.x + i * sceneSelWS.maxDistX - scrollX, sceneSelWS.rect.y, sceneSelWS.rect.width, sceneSelWS.rect.height), true, true, false, false);
			}
		}
		
		// Front element
		WindowSceneSel (sceneSelWS.sel, new Rect(sceneSelWS.rect.x + sceneSelWS.sel * sceneSelWS.maxDistX - scrollX, sceneSelWS.rect.y, sceneSelWS.rect.width, sceneSelWS.rect.height), true, true, true, true);

		// Gems
		string gemsStr = PlayerManager.GetStats().GetGems().ToString("N0", LanguageManager.GetCurrentCultureInfo());
		DrawText(new Vector2(0.52f, 0.93f), gemsStr, textureMisc[2], GetFontSize(eFontSize.Normal), TextAnchor.MiddleLeft, textColorGems);
		
		// Free gems button
		Rect rect = new Rect(0.94f, 0.91f, normalButtonSize.x, normalButtonSize.y);
		GUIStyle style = GUI.skin.GetStyle("Button_FreeGems");
		if (GUIButton(rect, style, null))
		{
			if (Application.internetReachability == NetworkReachability.NotReachable)
			{
				// No internet connection
				SetCurrentDialog (eDialog.YouAreOffline);
			}
			else
			{
				if (!GameManager.isPC && GameManager.settings.HeyZap && HZIncentivizedAd.isAvailable())
				{
					HZIncentivizedAd.show();
					HZIncentivizedAd.fetch();
				}
				else
				{
					SetCurrentDialog (eDialog.NoVideosAvailable);
				}
				
			}
			Design.NewEvent("Game:PressFreeGems");
		}
		
		// Free gems button text
		DrawText(new Vector2(rect.x - rect.width / 1.8f, rect.y), string.Format(LanguageManager.GetString(LanguageManager.eStrings.FreeGems), 100), null, GetFontSize(eFontSize.VerySmall), TextAnchor.MiddleRight, textColorActive);

		// Back button
		BackButton(eMenuScreen.ChapterSel);
	}

	public override bool MenuScreenLoading ()
	{
		if (base.MenuScreenLoading ())
		{
			LoadScene ((eMenuChapter) chapterSelWS.sel, (eMenuScene) sceneSelWS.sel);
			return true;
		}

		return false;
	}

	public override void Update()
	{
		base.Update();
	}
	
	public override void OnGUI() 
	{
		GUI.skin = gameGUISkin;
		
		switch (currentScreen)
		{
		case eMenuScreen.Main: 
			MenuScreenMain ();
			break;
		case eMenuScreen.ChapterSel:
			MenuScreenChapterSel ();
			break;
		case eMenuScreen.SceneSel:
			MenuScreenSceneSel ();
			break;
		}

		base.OnGUI();
	}
}
