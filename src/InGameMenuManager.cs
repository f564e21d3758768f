/*
 * Drives the in-game menus of a level: a briefing before play, a results screen after it, a page
 * of run statistics and a pause screen. Each frame OnGUI picks one immediate-mode drawing routine
 * from MenuManager.currentScreen and then hands over to the base class. On a screen change,
 * InitCurrentScreen pauses or resumes play and shows or hides the background and the game HUD. On
 * entering results or pause while play is still running, it also saves a new high score, and on
 * results it reports to HeyzapManager. Buttons that leave the level store a name in
 * MenuManager.sceneNameToLoad and switch to Loading; MenuScreenLoading then saves and loads that
 * scene.
 */
using UnityEngine;

public class InGameMenuManager : MenuManager
{
	/// <summary>
	/// Runs once when the component starts. The base setup must come first so the shared menu state
	/// exists before the current screen is initialised.
	/// </summary>
	public override void Start ()
	{
		base.Start ();
	
		// Applies the pause, background and HUD state for whatever screen is current when the
		// level opens, so the first frame matches it.
		InitCurrentScreen();

		// Starts a screen fade with black, true and a 5-second duration, after the screen state is
		// set, so the fade plays over the correct screen.
		CameraFade.StartAlphaFade(Color.black, true, 5.0f);
	}
	
	/// <summary>
	/// Called whenever the current screen changes. It sets the game-side state that screen needs,
	/// then lets the base class finish with base.InitCurrentScreen at the end.
	/// </summary>
	public override void InitCurrentScreen ()
	{
		switch (MenuManager.currentScreen)
		{
		// Going back to play resumes the game, removes the menu backdrop and brings back the HUD;
		// this reverses what the PreScene and Pause branches do.
		case eMenuScreen.Game:
			GameManager.UnpauseGame();
			HideBackground();
			GUIManager.UnhideGUI();
			break;	
		case eMenuScreen.PreScene:
			// The GamePaused guard makes the pause, backdrop and HUD hiding run only once, when
			// coming from live play. Re-entering from a sub-screen such as Settings skips it,
			// because the game is already paused.
			if(!GameManager.GamePaused())
			{
				GameManager.PauseGame();
				UnhideBackground();
				GUIManager.HideGUI();
			}
			// LightBackground runs on every entry, guarded or not, so the briefing always gets the
			// lit backdrop, even when returning from a sub-screen.
			LightBackground();
			break;	
		case eMenuScreen.PostScene:
			// Everything in this block runs only on the first entry from live play. Returning from
			// PostSceneDetails or Settings finds the game already paused, so the high score is not
			// saved again, leaderboards are not resubmitted and the result sound does not replay.
			if(!GameManager.GamePaused())
			{
				GameManager.PauseGame();
				UnhideBackground();
				GUIManager.HideGUI();
				// The high score is saved only when PlayerManager reports a new one; otherwise the
				// stored value is left as it is.
				if(PlayerManager.bNewHighScore)
				{
					PlayerManager.SetHighScore();
				}
				// The scene index is cast to int and passed to the leaderboard submission, and
				// achievements are checked right after it, both once per result.
				HeyzapManager.SubmitLeaderboards((int)GameManager.sceneData.scene);
				HeyzapManager.CheckAchievements();

				// Success picks the success sound and, if the game has not been rated yet, also
				// queues the rate-game dialog. Failure only plays the failure sound.
				if(ChallengesManager.bChallengesFulfilled)
				{
					if(!GameManager.settings.bGameRated)
					{
						MenuManager.SetCurrentDialog(eDialog.RateGame);
					}
					SFXManager.PutSound( SFXManager.eSFX.UI_Msg_Scene_Success, SFXManager.cameraAS );
				}
				else
				{
					SFXManager.PutSound( SFXManager.eSFX.UI_Msg_Scene_Failed, SFXManager.cameraAS );	
				}
			}
			break;
		// Entering the statistics page changes no pause or HUD state; it only logs an analytics
		// design event.
		case eMenuScreen.PostSceneDetails:
			GA.API.Design.NewEvent("Game:EnterPostSceneDetails");
			break;
		case eMenuScreen.Pause:
			// Same one-time guard as the results screen: pausing, hiding the HUD, saving a new
			// high score and logging the pause event happen only when coming from live play.
			if(!GameManager.GamePaused())
			{
				GameManager.PauseGame();
				UnhideBackground();
				GUIManager.HideGUI();
				if(PlayerManager.bNewHighScore)
				{
					PlayerManager.SetHighScore();
				}
				GA.API.Design.NewEvent("Game:EnterPause");
			}
			break;
		}
		
		// The base class runs last, after this class has set the pause and HUD state for the new
		// screen.
		base.InitCurrentScreen();
	}

	/// <summary>
	/// Returns true only when the base class reports that loading should happen. In that case the
	/// game data is saved before the level is loaded by the name in sceneNameToLoad, so progress is
	/// written before the current scene is torn down.
	/// </summary>
	public override bool MenuScreenLoading()
	{
		if(base.MenuScreenLoading())
		{
			GameManager.SaveGameData();
			Application.LoadLevel(sceneNameToLoad);	
			return true;
		}
		return false;
	}

	/// <summary>
	/// Draws the briefing shown before play, from top to bottom: gem count and store and free-gem
	/// buttons, the chapter and scene titles, the three challenges, the high score with stars, five
	/// buyable advantages, and a fan of seven bottom buttons. Positions are relative screen units,
	/// and pos.y goes down the screen as it decreases.
	/// </summary>
	private void MenuScreenPreScene()
	{
		var initPos = new Vector2(0.5f,0.93f);
		var pos = initPos;
		
		// The gem counter is nudged 0.02 right of centre and left-anchored, so it starts just past
		// the middle of the top row.
		pos.x += 0.02f;
		
		string temp = PlayerManager.GetStats().GetGems().ToString("N0", LanguageManager.GetCurrentCultureInfo());
		DrawText(pos, temp, textureMisc[2], MenuManager.GetFontSize(eFontSize.Normal), TextAnchor.MiddleLeft, MenuManager.textColorGems, true);
		
		Rect rect = new Rect(0.06f, 0.825f, normalButtonSize.x, normalButtonSize.y);
		GUIStyle style = GUI.skin.GetStyle("Button_Buy");
		// The store button sits at a fixed spot in the upper left; its label is drawn beside it,
		// 1/1.8 of the button width to the right of its x.
		if( GUIButton(rect, style) )
		{
			ChangeCurrentScreen(eMenuScreen.Store);
		}
		DrawText(new Vector2(rect.x + rect.width/1.8f, rect.y), LanguageManager.GetString(LanguageManager.eStrings.Store), null, GetFontSize(eFontSize.VerySmall), TextAnchor.MiddleLeft, MenuManager.textColorActive, true);
		
		rect = new Rect(0.94f, 0.91f, normalButtonSize.x, normalButtonSize.y);
		style = GUI.skin.GetStyle("Button_FreeGems");
		if( GUIButton(rect, style) )
		{
			// The offline check comes first, so no ad or dialog other than YouAreOffline is
			// attempted without a network. Rewarded videos are tried only on non-PC builds with
			// the HeyZap setting on; every other case shows NoVideosAvailable.
			if(Application.internetReachability == NetworkReachability.NotReachable)
			{
				SetCurrentDialog( eDialog.YouAreOffline );
			}
			else if(!GameManager.isPC && GameManager.settings.HeyZap)
			{
				if(HZIncentivizedAd.isAvailable())
				{
					// After an ad is shown, fetch is called straight away to request the next one.
					HZIncentivizedAd.show();
					HZIncentivizedAd.fetch();
				}
				else
				{
					SetCurrentDialog( eDialog.NoVideosAvailable );
				}
			}
			else
			{
				SetCurrentDialog( eDialog.NoVideosAvailable );
			}
			// This analytics event fires on every press, whichever branch above ran.
			GA.API.Design.NewEvent("Game:PressFreeGems");
		}
		// The label is right-anchored 1/1.8 of a button width to the left of the button, because
		// this button sits at the right edge (x 0.94). The localized FreeGems format string
		// receives the number 100.
		DrawText(new Vector2(rect.x - rect.width/1.8f, rect.y), string.Format( LanguageManager.GetString(LanguageManager.eStrings.FreeGems), 100 ), null, GetFontSize(eFontSize.VerySmall), TextAnchor.MiddleRight, MenuManager.textColorActive, true);
		
		pos.x = initPos.x;
		
		// Chapter title and name are found by offsetting the enum values ChapterI and TheVillage
		// by the chapter index, so the string enum must list them in chapter order. For chapter 2
		// the code reads ChapterI+2 and TheVillage+2.
		temp = LanguageManager.GetString( (LanguageManager.eStrings)((int) LanguageManager.eStrings.ChapterI + (int)GameManager.sceneData.chapter) );
		temp += ": " + LanguageManager.GetString( (LanguageManager.eStrings)((int) LanguageManager.eStrings.TheVillage + (int)GameManager.sceneData.chapter) );
		DrawText(pos, temp, null, GetFontSize(eFontSize.Normal), TextAnchor.MiddleCenter, MenuManager.textColorNormalDark, true);
		
		// Moves down 0.8 of a normal line before the scene row; the scene strings use the same
		// offset scheme, starting at SceneI and VillageI.
		pos.y -= GetFontSize(eFontSize.Normal,true) * 0.8f;
		temp = LanguageManager.GetString( (LanguageManager.eStrings)((int) LanguageManager.eStrings.SceneI + (int)GameManager.sceneData.scene) );
		temp += ": " + LanguageManager.GetString( (LanguageManager.eStrings)((int) LanguageManager.eStrings.VillageI + (int)GameManager.sceneData.scene) );
		DrawText(pos, temp, null, GetFontSize(eFontSize.Normal), TextAnchor.MiddleCenter, MenuManager.textColorNormal, true);
		
		// Leaves half a normal line plus a 0.015 gap below the scene title, then draws
		// textureMisc[4] there as a divider.
		pos.y -= GetFontSize(eFontSize.Normal,true) * 0.5f + 0.015f;
		rect = AbsScreenCoord(0.5f, pos.y, 2.0f, 0.005f);
		GUI.DrawTexture(rect, textureMisc[4]);
	
		pos.x = 0.5f;
		pos.y -= GetFontSize(eFontSize.Small,true) * 0.5f + 0.015f;
		// Always three challenge rows, one small line apart, from ChallengesManager indices 0 to
		// 2.
		for(int i=0; i<3; i++)
		{
			temp = ChallengesManager.GetChallengeString(i);
			DrawText(pos, temp, null, GetFontSize(eFontSize.Small), TextAnchor.MiddleCenter, MenuManager.textColorActive, true);
			pos.y -= GetFontSize(eFontSize.Small,true);
		}

		pos.y -= 0.015f;
		pos.x = 0.5f;

		// The loop already moved down one full small line past the last challenge. Adding back
		// half a small line and taking off half a normal line puts pos.y at the centre of a
		// normal-size row.
		pos.y -= -GetFontSize(eFontSize.Small,true) * 0.5f + GetFontSize(eFontSize.Normal,true) * 0.5f;
		temp = LanguageManager.GetString(LanguageManager.eStrings.HighScore) + ":";
		string tempp = " " + PlayerManager.GetStats().GetHighScoreCurrentScene().ToString("N0", LanguageManager.GetCurrentCultureInfo());
		GUIContent tempV = new GUIContent(temp);
		GUIContent temppV = new GUIContent(tempp);
		// The font size must be set in pixels before CalcSize, or the widths would come from
		// whatever size was set last. RelScreenX turns the measured pixel widths back into
		// relative units.
		sTextsStyle.fontSize = (int) AbsScreenY( GetFontSize(eFontSize.Normal) );
		float limp1 = RelScreenX( sTextsStyle.CalcSize(tempV).x );
		float limp2 = RelScreenX( sTextsStyle.CalcSize(temppV).x );
		// Star height is 0.75 of a normal line; the width is that height divided by ScreenRatio(),
		// and limstar reserves 4.2 star widths at the right of the row.
		Vector2 starSize = new Vector2( GetFontSize(eFontSize.Normal, true) * 0.75f / ScreenRatio(), GetFontSize(eFontSize.Normal, true) * 0.75f );
		float limstar = starSize.x * 4.2f;
		
		// The label's centre sits half the value's width left of pos, and the value's centre sits
		// half the label's width right of it, so the two meet edge to edge and the pair is centred
		// on pos. Then both shift left by half of limstar to leave room for the stars. Example
		// with label 0.2 and value 0.1, before the shift: the label spans 0.35 to 0.55 and the
		// value spans 0.55 to 0.65.
		DrawText(pos + new Vector2( (-limp2/2)-(limstar/2), 0), temp, null, GetFontSize(eFontSize.Normal), TextAnchor.MiddleCenter, MenuManager.textColorNormal, true);
		DrawText(pos + new Vector2( (limp1/2)-(limstar/2), 0), tempp, null, GetFontSize(eFontSize.Normal), TextAnchor.MiddleCenter, MenuManager.textColorActive, true);
		
		int stars = PlayerManager.GetStats().GetStarsCurrentScene();
		// Stars start just past the right end of the value text, computed from the unshifted
		// centre.
		pos.x += limp1/2 + limp2/2 + starSize.x/2;
		DrawStars(pos, starSize.y, stars);
		
		pos.y -= 0.015f;
		
		// Five advantage slots, read from PlayerManager.advData[0..4] and matched to the string
		// range that starts at eStrings.AdvResistance; this count must match both.
		int nrAdv = 5;
		// Centres the row of five buttons, spaced 1.25 button widths apart, on x 0.5. If
		// bigButtonSize.x were 0.1, the start would be 0.5 - 0.25 = 0.25, and the buttons would
		// sit at 0.25, 0.375, 0.5, 0.625 and 0.75.
		pos.x = 0.5f - (bigButtonSize.x*1.25f*(nrAdv -1)*0.5f);
		pos.y -= bigButtonSize.y*0.5f + GetFontSize(eFontSize.Normal,true)*0.5f;
		for(int i=0; i<nrAdv; i++)
		{
			PlayerManager.sAdvData advData = PlayerManager.advData[i];
			
			rect = AbsScreenCoord(pos.x, pos.y, bigButtonSize.x, bigButtonSize.y);
			style = GUI.skin.GetStyle(advData.strStyle);
			
			bool bEnabled;
			// An advantage counts as affordable when the current gems are at least its price;
			// equal is enough.
			if(PlayerManager.GetStats().GetGems() >= advData.priceGems)
			{
				bEnabled = true;
			}
			else
			{
				bEnabled = false;
			}
			
			// While any dialog is open, the buttons are drawn as plain textures in their current
			// on or off look, so clicks behind the dialog cannot buy or refund anything.
			if( AnyActiveDialog() )
			{
				if( advData.bActive )
				{
					GUI.DrawTexture(rect, style.onNormal.background);		
				}
				else
				{
					GUI.DrawTexture(rect, style.normal.background);		
				}
			}
			else
			{
				// The toggle result goes into the local advData and is compared with the stored
				// entry in PlayerManager.advData. Only a change from off to on charges, and only a
				// change from on to off refunds. With 500 gems and a price of 200, switching on
				// leaves 300 and switching off restores 500.
				advData.bActive = GUI.Toggle(rect, advData.bActive, string.Empty, style);
				if( advData.bActive )
				{
					if(!PlayerManager.advData[i].bActive)
					{
						if( bEnabled )
						{
							PlayerManager.GetStats().AddGems( -advData.priceGems );
							PlayerManager.advData[i].bActive = advData.bActive;
							SFXManager.PutSound( SFXManager.eSFX.UI_Toggle_Button_On, SFXManager.cameraAS );
						}
						else
						{
							// When the player can't afford it, the stored state stays off, so on
							// the next frame the toggle is drawn off again and the NotEnoughGems
							// dialog explains why.
							SetCurrentDialog( eDialog.NotEnoughGems );
						}
					}
				}
				else
				{
					if(PlayerManager.advData[i].bActive)
					{
						PlayerManager.GetStats().AddGems( advData.priceGems );
						PlayerManager.advData[i].bActive = advData.bActive;
						SFXManager.PutSound( SFXManager.eSFX.UI_Toggle_Button_Off, SFXManager.cameraAS );
					}
				}
			}
			
			// iValues
			if(i == 1)
			{
				temp = "-" + advData.iValue.ToString("N0", LanguageManager.GetCurrentCultureInfo()) + "%";
			}
			else if(i == 4)//hit
			{
				temp = "x" + advData.iValue.ToString("N0", LanguageManager.GetCurrentCultureInfo());
			}
			else
			{
				temp = "+" + advData.iValue.ToString("N0", LanguageManager.GetCurrentCultureInfo()) + "%";
			}
			// Value text sits in the upper-left part of the button: 0.38 of its width left of
			// centre and 0.28 of its height above.
			DrawText(new Vector2(pos.x - bigButtonSize.x*0.38f, pos.y + bigButtonSize.y*0.28f), temp, null, GetFontSize(eFontSize.Small), TextAnchor.MiddleLeft, MenuManager.textColorActive, true);
			
			// precios en gemas
			temp = advData.priceGems.ToString("N0", LanguageManager.GetCurrentCultureInfo());
			// The price sits in the lower part of the button, with the gem icon textureMisc[2]
			// next to it.
			DrawText(new Vector2(pos.x - bigButtonSize.x*0.058f, pos.y - bigButtonSize.y*0.28f), temp, textureMisc[2], GetFontSize(eFontSize.Small), TextAnchor.MiddleCenter, MenuManager.textColorGems, true);
			
			// Labels rely on the advantage strings being declared in the same order as advData,
			// starting at AdvResistance.
			temp = LanguageManager.GetString( (LanguageManager.eStrings)((int)LanguageManager.eStrings.AdvResistance + i) );
			DrawText(new Vector2(pos.x, pos.y - bigButtonSize.y*0.58f), temp, null, GetFontSize(eFontSize.VerySmall), TextAnchor.UpperCenter, MenuManager.textColorActive, true);

			// Steps right one slot; the 1.25 factor must match the spacing used to centre the row
			// above.
			pos.x += bigButtonSize.x*1.25f;
		}
		
		initPos = new Vector2(0.5f,0.105f);
		pos = initPos;
		
		// The seven bottom buttons form a symmetric arc around x 0.5, with outer buttons placed
		// higher. From initPos (0.5, 0.105) the positions work out to x 0.13, 0.24, 0.37, 0.5,
		// 0.63, 0.76, 0.87 and y 0.195, 0.165, 0.135, 0.165, 0.135, 0.165, 0.195.
		Vector2 offsetButtons = new Vector2(0.11f,0.03f) ;
		float offsetButtonsExtra = 0.02f;

		pos.x = initPos.x - offsetButtons.x*3 - offsetButtonsExtra*2;
		pos.y = initPos.y + offsetButtons.y*3;
		rect = new Rect(pos.x, pos.y, normalButtonSize.x, normalButtonSize.y);
		style = GUI.skin.GetStyle("Button_Leaderboards");
		if(GUIButton(rect, style, LanguageManager.GetString(LanguageManager.eStrings.Leaderboards)))
		{
			// Leaderboards open only when online, on non-PC builds and with the HeyZap setting on;
			// otherwise a press offline shows YouAreOffline and any other case does nothing.
			if(Application.internetReachability == NetworkReachability.NotReachable)
			{
				SetCurrentDialog( eDialog.YouAreOffline );
			}
			else if(!GameManager.isPC && GameManager.settings.HeyZap)
			{
				// The level ID passed to the leaderboard view is the scene index plus maxChapters
				// plus 2. For scene 3 with maxChapters 5 the argument is 10.
				Heyzap.showLeaderboards( HeyzapManager.GetStringLevelID((int)GameManager.sceneData.scene + (int)GameManager.maxChapters + 2) );
			}
		}
		
		pos.x = initPos.x - offsetButtons.x*2 - offsetButtonsExtra*2;
		pos.y = initPos.y + offsetButtons.y*2;
		rect = new Rect(pos.x, pos.y, normalButtonSize.x, normalButtonSize.y);
		style = GUI.skin.GetStyle("Button_Achievements");
		if(GUIButton(rect, style, LanguageManager.GetString(LanguageManager.eStrings.Achievements)))
		{
			if(Application.internetReachability == NetworkReachability.NotReachable)
			{
				SetCurrentDialog( eDialog.YouAreOffline );
			}
			else if(!GameManager.isPC && GameManager.settings.HeyZap)
			{
				Heyzap.showAchievements();
			}
		}
		
		pos.x = initPos.x - offsetButtons.x - offsetButtonsExtra;
		pos.y = initPos.y + offsetButtons.y;
		rect = new Rect(pos.x, pos.y, normalButtonSize.x, normalButtonSize.y);
		style = GUI.skin.GetStyle("Button_Exit");
		// The Escape key triggers Exit only when no dialog is open, so Escape can close a dialog
		// without also starting an exit. The flag is cleared at once, so one key press opens only
		// one confirmation dialog.
		if( GUIButton(rect, style, LanguageManager.GetString(LanguageManager.eStrings.Exit) ) || (GameManager.bInputEscapePressed && !AnyActiveDialog()) )
		{
			GameManager.bInputEscapePressed = false;
			SetCurrentDialog(eDialog.BackToMenu);
		}	
		
		pos.x = initPos.x;
		pos.y = initPos.y + offsetButtons.y*2;
		rect = new Rect(pos.x, pos.y, bigButtonSize.x, bigButtonSize.y);
		style = GUI.skin.GetStyle("Button_Play");
		if( GUIButton(rect, style, LanguageManager.GetString(LanguageManager.eStrings.Play) ) )
		{
			// Play records which scene was started and saves before switching to Game. Switching
			// to Game runs InitCurrentScreen, which resumes play with the advantages as bought.
			GameManager.openingScenePlay = (int)GameManager.sceneData.scene;
			GameManager.SaveGameData();
			ChangeCurrentScreen(eMenuScreen.Game);

			// Logs one purchase event and one cost event for each active advantage. These five
			// checks go with the five slots above, so the slot count and this list must change
			// together.
			if( PlayerManager.advData[0].bActive )
			{
				GA.API.Design.NewEvent("Gems:Buy:Advantage:Resistance");
				GA.API.Design.NewEvent("Gems:Buy:Cost", (float) PlayerManager.advData[0].priceGems);
			}
			if( PlayerManager.advData[1].bActive )
			{
				GA.API.Design.NewEvent("Gems:Buy:Advantage:ForceCost");
				GA.API.Design.NewEvent("Gems:Buy:Cost", (float) PlayerManager.advData[1].priceGems);
			}
			if( PlayerManager.advData[2].bActive )
			{
				GA.API.Design.NewEvent("Gems:Buy:Advantage:MorePotions");
				GA.API.Design.NewEvent("Gems:Buy:Cost", (float) PlayerManager.advData[2].priceGems);
			}
			if( PlayerManager.advData[3].bActive )
			{
				GA.API.Design.NewEvent("Gems:Buy:Advantage:RecoverFaster");
				GA.API.Design.NewEvent("Gems:Buy:Cost", (float) PlayerManager.advData[3].priceGems);
			}
			if( PlayerManager.advData[4].bActive )
			{
				GA.API.Design.NewEvent("Gems:Buy:Advantage:HitHarder");
				GA.API.Design.NewEvent("Gems:Buy:Cost", (float) PlayerManager.advData[4].priceGems);
			}
		}
		
		pos.x = initPos.x + offsetButtons.x + offsetButtonsExtra;
		pos.y = initPos.y + offsetButtons.y;
		rect = new Rect(pos.x, pos.y, normalButtonSize.x, normalButtonSize.y);
		style = GUI.skin.GetStyle("Button_Spells");
		if( GUIButton(rect, style, LanguageManager.GetString(LanguageManager.eStrings.Spells) ) )
		{
			ChangeCurrentScreen(eMenuScreen.Spells);
		}
		
		pos.x = initPos.x + offsetButtons.x*2 + offsetButtonsExtra*2;
		pos.y = initPos.y + offsetButtons.y*2;
		rect = new Rect(pos.x, pos.y, normalButtonSize.x, normalButtonSize.y);
		style = GUI.skin.GetStyle("Button_Settings");
		if( GUIButton(rect, style, LanguageManager.GetString(LanguageManager.eStrings.Settings) ) )
		{
			ChangeCurrentScreen(eMenuScreen.Settings);
		}
		
		pos.x = initPos.x + offsetButtons.x*3 + offsetButtonsExtra*2;
		pos.y = initPos.y + offsetButtons.y*3;
		rect = new Rect(pos.x, pos.y, normalButtonSize.x, normalButtonSize.y);
		style = GUI.skin.GetStyle("Button_Help");
		if( GUIButton(rect, style, LanguageManager.GetString(LanguageManager.eStrings.GameHelp) ) )
		{
			ChangeCurrentScreen(eMenuScreen.GameHelp);
		}
	}
	
	/// <summary>
	/// Draws the results screen: titles, each challenge with its achieved icon and reached value, a
	/// success or failure banner, the final score with stars and a details button, the high score
	/// or a new-high-score note, and the buttons to leave, replay or continue.
	/// </summary>
	private void MenuScreenPostScene()
	{
		var initPos = new Vector2(0.5f,0.91f);
		var pos = initPos;

		string temp = LanguageManager.GetString( (LanguageManager.eStrings)((int) LanguageManager.eStrings.ChapterI + (int)GameManager.sceneData.chapter) );
		temp += ": " + LanguageManager.GetString( (LanguageManager.eStrings)((int) LanguageManager.eStrings.TheVillage + (int)GameManager.sceneData.chapter) );
		DrawText(pos, temp, null, GetFontSize(eFontSize.Normal), TextAnchor.MiddleCenter, MenuManager.textColorNormalDark, true);
		
		pos.y -= GetFontSize(eFontSize.Normal,true) * 0.8f;
		temp = LanguageManager.GetString( (LanguageManager.eStrings)((int) LanguageManager.eStrings.SceneI + (int)GameManager.sceneData.scene) );
		temp += ": " + LanguageManager.GetString( (LanguageManager.eStrings)((int) LanguageManager.eStrings.VillageI + (int)GameManager.sceneData.scene) );
		DrawText(pos, temp, null, GetFontSize(eFontSize.Normal), TextAnchor.MiddleCenter, MenuManager.textColorNormal, true);
		
		pos.y -= GetFontSize(eFontSize.Normal,true) * 0.5f + 0.015f;
		Rect rect = AbsScreenCoord(0.5f, pos.y, 2.0f, 0.005f);
		GUI.DrawTexture(rect, textureMisc[4]);
		
		pos.x = 0.5f;
		pos.y -= GetFontSize(eFontSize.Small,true) * 0.5f + 0.015f;
		for(int i=0; i<3; i++)
		{
			temp = ChallengesManager.GetChallengeString(i);
			// Each challenge row shows the challenge text with an icon, followed by the reached
			// value in brackets. The value is green when the challenge is achieved; otherwise it
			// uses textColorNormal.
			string temppostscene = " (" + ChallengesManager.GetStatsValue(i).ToString("N0", LanguageManager.GetCurrentCultureInfo())+ ")";
			// The row icon is textureMisc[5] for an achieved challenge and textureMisc[6]
			// otherwise.
			GUIContent tempV = new GUIContent(temp, textureMisc[ (ChallengesManager.chgData[i].bAchieved)?5:6 ]);
			GUIContent temppostsceneV = new GUIContent(temppostscene);
			sTextsStyle.fontSize = (int) AbsScreenY( GetFontSize(eFontSize.Small) );
			// The text's width is measured with its icon, plus one small-line height divided by
			// ScreenRatio(). That total is used to push the bracketed value far enough right to
			// clear the icon.
			float bonusLimSmallPos = RelScreenX( sTextsStyle.CalcSize(tempV).x ) + GetFontSize(eFontSize.Small,true)/ScreenRatio();
			float bonusLimSmallNeg = RelScreenX( sTextsStyle.CalcSize(temppostsceneV).x );
			DrawText(pos - new Vector2( bonusLimSmallNeg/2, 0), temp, tempV.image, GetFontSize(eFontSize.Small), TextAnchor.MiddleCenter, MenuManager.textColorActive, true);
			Color color = textColorNormal; 
			if(ChallengesManager.chgData[i].bAchieved)
			{
				color = textColorGreen;
			}
			DrawText(pos + new Vector2( bonusLimSmallPos/2, 0), temppostscene, null, GetFontSize(eFontSize.Small), TextAnchor.MiddleCenter, color, true);
			pos.y -= GetFontSize(eFontSize.Small,true);
		}
		
		// Steps back from the row after the last challenge to the centre of a big-font banner row:
		// add half a small line, subtract half a big line.
		pos.y += GetFontSize(eFontSize.Small,true) * 0.5f - GetFontSize(eFontSize.Big,true) * 0.5f;
		if( ChallengesManager.bChallengesFulfilled )
		{
			temp = LanguageManager.GetString(LanguageManager.eStrings.SuccessMessage);
			DrawText(pos, temp, null, GetFontSize(eFontSize.Big), TextAnchor.MiddleCenter, MenuManager.textColorNormal, true);
		}
		else
		{
			temp = LanguageManager.GetString(LanguageManager.eStrings.FailureMessage);
			DrawText(pos, temp, null, GetFontSize(eFontSize.Big), TextAnchor.MiddleCenter, MenuManager.textColorNormalDark, true);
		}
		
		pos.y -= GetFontSize(eFontSize.Big,true) * 0.5f + 0.015f;
		rect = AbsScreenCoord(0.5f, pos.y, 3.0f, 0.005f);
		GUI.DrawTexture(rect, textureMisc[4]);	
		pos.y -= GetFontSize(eFontSize.Big,true) * 0.5f + 0.015f;

		temp = PlayerManager.GetStats().GetScore().ToString("N0", LanguageManager.GetCurrentCultureInfo());
		GUIContent tempV2 = new GUIContent(temp);
		// The score is measured at VeryBig, the same size it is drawn at, so bonusLimBig matches
		// its drawn width.
		sTextsStyle.fontSize = (int) AbsScreenY( GetFontSize(eFontSize.VeryBig) );
		float bonusLimBig = RelScreenX( sTextsStyle.CalcSize(tempV2).x );

		Vector2 starSize = new Vector2(GetFontSize(eFontSize.Big, true) / ScreenRatio(), GetFontSize(eFontSize.Big, true));
		float limstar = starSize.x * 3.7f;
		// The score-and-stars group shifts left by half of 1.5 button widths, which frees space on
		// its right for the details button.
		float budgetOfsset = normalButtonSize.x*1.5f;
		DrawText(pos + new Vector2( -(limstar/2)-(budgetOfsset/2), 0), temp, null, GetFontSize(eFontSize.VeryBig), TextAnchor.MiddleCenter, MenuManager.textColorActive, true);
		DrawStars(pos + new Vector2( (bonusLimBig/2)+(starSize.x/2)-(budgetOfsset/2), 0), starSize.y, PlayerManager.GetStats().GetStars());
		
		// Places the details button right of the score block: half the score width, plus half the
		// star allowance, plus half a button.
		pos.x += bonusLimBig/2 + limstar/2 + normalButtonSize.x*0.5f;
		
		rect = new Rect(pos.x, pos.y, normalButtonSize.x*0.75f, normalButtonSize.y*0.75f);
		GUIStyle style3 = GUI.skin.GetStyle("Button_Details");
		if( GUIButton(rect, style3) )
		{
			ChangeCurrentScreen(eMenuScreen.PostSceneDetails);
		}
		
		pos.x = 0.5f;
		pos.y -= GetFontSize(eFontSize.Big,true) * 0.5f + GetFontSize(eFontSize.Normal,true) * 0.5f;
		// A new high score replaces the high score row with a short message; otherwise the row
		// shows the stored best score and stars, laid out as on the briefing screen.
		if(PlayerManager.bNewHighScore)
		{
			temp = LanguageManager.GetString(LanguageManager.eStrings.NewHigScoreShortMessage);
			DrawText(pos, temp, null, GetFontSize(eFontSize.Normal), TextAnchor.MiddleCenter, MenuManager.textColorNormal, true);
		}
		else
		{
			temp = LanguageManager.GetString(LanguageManager.eStrings.HighScore) + ":";
			string tempp = " " + PlayerManager.GetStats().GetHighScoreCurrentScene().ToString("N0", LanguageManager.GetCurrentCultureInfo());
			GUIContent tempV = new GUIContent(temp);
			GUIContent temppV = new GUIContent(tempp);
			sTextsStyle.fontSize = (int) AbsScreenY( GetFontSize(eFontSize.Normal) );
			float bonusLimSmall = RelScreenX( sTextsStyle.CalcSize(tempV).x );
			float bonusLimBig2 = RelScreenX( sTextsStyle.CalcSize(temppV).x );
			 starSize = new Vector2( GetFontSize(eFontSize.Normal, true) * 0.75f / ScreenRatio(), GetFontSize(eFontSize.Normal, true) * 0.75f );
			 limstar = starSize.x * 4.2f;
			
			DrawText(pos + new Vector2( (-bonusLimBig2/2)-(limstar/2), 0), temp, null, GetFontSize(eFontSize.Normal), TextAnchor.MiddleCenter, MenuManager.textColorNormal, true);
			DrawText(pos + new Vector2( (bonusLimSmall/2)-(limstar/2), 0), tempp, null, GetFontSize(eFontSize.Normal), TextAnchor.MiddleCenter, MenuManager.textColorActive, true);
			
			int stars = PlayerManager.GetStats().GetStarsCurrentScene();
			pos.x += bonusLimSmall/2 + bonusLimBig2/2 + starSize.x/2;
			DrawStars(pos, starSize.y, stars);
		}
		// The bottom buttons use the same arc spacing as the briefing, raised to y 0.125. Exit,
		// Replay and Next share one row at x 0.39, 0.5 and 0.61 with y 0.155, and take no extra
		// gap.
		initPos = new Vector2(0.5f,0.125f);
		pos = initPos;
		
		Vector2 offsetButtons = new Vector2(0.11f,0.03f) ;
		float offsetButtonsExtra = 0.02f;

		pos.x = initPos.x - offsetButtons.x*3 - offsetButtonsExtra*2;
		pos.y = initPos.y + offsetButtons.y*3;
		rect = new Rect(pos.x, pos.y, normalButtonSize.x, normalButtonSize.y);
		GUIStyle style2 = GUI.skin.GetStyle("Button_Leaderboards");
		if( GUIButton(rect, style2, LanguageManager.GetString(LanguageManager.eStrings.Leaderboards)))
		{
			if(Application.internetReachability == NetworkReachability.NotReachable)
			{
				SetCurrentDialog( eDialog.YouAreOffline );
			}
			else if(!GameManager.isPC && GameManager.settings.HeyZap)
			{
				Heyzap.showLeaderboards( HeyzapManager.GetStringLevelID((int)GameManager.sceneData.scene + (int)GameManager.maxChapters + 2) );
			}
		}
		
		pos.x = initPos.x - offsetButtons.x*2 - offsetButtonsExtra*2;
		pos.y = initPos.y + offsetButtons.y*2;
		rect = new Rect(pos.x, pos.y, normalButtonSize.x, normalButtonSize.y);
		style2 = GUI.skin.GetStyle("Button_Achievements");
		if( GUIButton(rect, style2, LanguageManager.GetString(LanguageManager.eStrings.Achievements)))
		{
			if(Application.internetReachability == NetworkReachability.NotReachable)
			{
				SetCurrentDialog( eDialog.YouAreOffline );
			}
			else if(!GameManager.isPC && GameManager.settings.HeyZap)
			{
				Heyzap.showAchievements();
			}
		}
		
		pos.x = initPos.x - offsetButtons.x;
		pos.y = initPos.y + offsetButtons.y;
		rect = new Rect(pos.x, pos.y, normalButtonSize.x, normalButtonSize.y);
		style2 = GUI.skin.GetStyle("Button_Exit");
		// Here Exit goes straight to the main menu without a confirmation dialog. It sets the
		// scene name and switches to Loading, and MenuScreenLoading then saves and loads that
		// scene.
		if( GUIButton(rect, style2, LanguageManager.GetString(LanguageManager.eStrings.Exit)) || (GameManager.bInputEscapePressed && !AnyActiveDialog()) )
		{
			GameManager.bInputEscapePressed = false;
			MenuManager.sceneNameToLoad = GameManager.GetSceneLoadName((int)SceneData.eScene.MainMenu);
			ChangeCurrentScreen(eMenuScreen.Loading);
		}
		
		pos.x = initPos.x;
		pos.y = initPos.y + offsetButtons.y;
		rect = new Rect(pos.x, pos.y, normalButtonSize.x, normalButtonSize.y);
		style2 = GUI.skin.GetStyle("Button_Replay");
		if( GUIButton(rect, style2, LanguageManager.GetString(LanguageManager.eStrings.Replay)) )
		{
			// Replay reloads the current scene through the same Loading path.
			MenuManager.sceneNameToLoad = GameManager.GetCurrentSceneLoadName();
			ChangeCurrentScreen(eMenuScreen.Loading);
		}
		
		pos.x = initPos.x + offsetButtons.x;
		pos.y = initPos.y + offsetButtons.y;
		rect = new Rect(pos.x, pos.y, normalButtonSize.x, normalButtonSize.y);
		style2 = GUI.skin.GetStyle("Button_Play");
		// While the next scene is locked, the button is drawn as a dimmed, half-transparent
		// texture with no click handling. GUI.color is reset to white right after, so later
		// drawing is not tinted.
		if(!ChallengesManager.bNextSceneUnlocked)
		{
			GUI.color = new Color(0.3f,0.3f,0.3f,0.5f);
			GUI.DrawTexture(AbsScreenCoord(rect), style2.normal.background);
			GUI.color = Color.white;
			// The disabled button still gets its caption, placed half a button height plus half a
			// very-small line below its centre.
			DrawText(new Vector2(pos.x, pos.y - normalButtonSize.y/2 - GetFontSize(eFontSize.VerySmall,true)/2), LanguageManager.GetString(LanguageManager.eStrings.NextScene), null, GetFontSize(eFontSize.VerySmall), TextAnchor.MiddleCenter, MenuManager.textColorActive, true);
		}
		else
		{
			if( GUIButton(rect, style2, LanguageManager.GetString(LanguageManager.eStrings.NextScene)) )
			{
				MenuManager.sceneNameToLoad = GameManager.GetNextSceneLoadName();
				ChangeCurrentScreen(eMenuScreen.Loading);
			}
		}
		
		pos.x = initPos.x + offsetButtons.x*2 + offsetButtonsExtra*2;
		pos.y = initPos.y + offsetButtons.y*2;
		rect = new Rect(pos.x, pos.y, normalButtonSize.x, normalButtonSize.y);
		style2 = GUI.skin.GetStyle("Button_Settings");
		if( GUIButton(rect, style2, LanguageManager.GetString(LanguageManager.eStrings.Settings)) )
		{
			ChangeCurrentScreen(eMenuScreen.Settings);
		}
		
		pos.x = initPos.x + offsetButtons.x*3 + offsetButtonsExtra*2;
		pos.y = initPos.y + offsetButtons.y*3;
		rect = new Rect(pos.x, pos.y, normalButtonSize.x, normalButtonSize.y);
		style2 = GUI.skin.GetStyle("Button_Help");
		if( GUIButton(rect, style2, LanguageManager.GetString(LanguageManager.eStrings.GameHelp)) )
		{
			ChangeCurrentScreen(eMenuScreen.GameHelp);
		}
		
		if(GameManager.settings.HeyZap)
		{
			// This rect is passed to GUIButton in relative units, as on the pause screen; GUIButton
			// converts it to pixels.
			rect = new Rect(0.91f, 0.92f, 0.14f, 0.1f);
			GUIStyle style4 = GUI.skin.GetStyle("Button_Heyzap");
			if( GUIButton(rect, style4) )
			{
				if(Application.internetReachability == NetworkReachability.NotReachable)
				{
					SetCurrentDialog( eDialog.YouAreOffline );
				}
				else if(!GameManager.isPC)
				{
					// Check-in is sent only on non-PC builds; on PC an online press does nothing.
					Heyzap.checkin();
					GA.API.Design.NewEvent("Game:PressHeyzap");
				}
			}
		}
	}
	
	/// <summary>
	/// Draws the statistics page: titles, the final score with stars, two columns of counters split
	/// by a vertical divider, and a gem summary line, with a back button to the screen it was
	/// opened from.
	/// </summary>
	private void MenuScreenPostSceneDetails()
	{
		var initPos = new Vector2(0.5f,0.9f);
		var pos = initPos;
		Vector2 starSize;
		Rect rect;
		string temp;
		GUIContent tempV;
		GUIContent temppV;
		float limSmallNeg, limSmallPos;

		// The stats object is fetched once and reused for every counter below. The final score and
		// total gems still read it again through PlayerManager.GetStats().
		PlayerManager.CStats stats = PlayerManager.GetStats();
		
		temp = LanguageManager.GetString( (LanguageManager.eStrings)((int) LanguageManager.eStrings.ChapterI + (int)GameManager.sceneData.chapter) );
		temp += ": " + LanguageManager.GetString( (LanguageManager.eStrings)((int) LanguageManager.eStrings.TheVillage + (int)GameManager.sceneData.chapter) );
		DrawText(pos, temp, null, GetFontSize(eFontSize.Normal), TextAnchor.MiddleCenter, MenuManager.textColorNormalDark, true);
		
		pos.y -= GetFontSize(eFontSize.Normal,true) * 0.8f;
		temp = LanguageManager.GetString( (LanguageManager.eStrings)((int) LanguageManager.eStrings.SceneI + (int)GameManager.sceneData.scene) );
		temp += ": " + LanguageManager.GetString( (LanguageManager.eStrings)((int) LanguageManager.eStrings.VillageI + (int)GameManager.sceneData.scene) );
		DrawText(pos, temp, null, GetFontSize(eFontSize.Normal), TextAnchor.MiddleCenter, MenuManager.textColorNormal, true);
		
		pos.y -= GetFontSize(eFontSize.Normal,true);
		temp = LanguageManager.GetString(LanguageManager.eStrings.SceneStats);
		DrawText(pos, temp, null, GetFontSize(eFontSize.Normal), TextAnchor.MiddleCenter, MenuManager.textColorActive, true);
		
		pos.y -= GetFontSize(eFontSize.Normal,true) * 0.5f + 0.015f;
		rect = AbsScreenCoord(0.5f, pos.y, 2.0f, 0.005f);
		GUI.DrawTexture(rect, textureMisc[4]);
		
		pos.y -= GetFontSize(eFontSize.Normal,true) * 0.5f + 0.015f;
		temp = LanguageManager.GetString(LanguageManager.eStrings.FinalScore) + ":";
		string tempp = " " + PlayerManager.GetStats().GetScore().ToString("N0", LanguageManager.GetCurrentCultureInfo());
		tempV = new GUIContent(temp);
		temppV = new GUIContent(tempp);
		sTextsStyle.fontSize = (int) AbsScreenY( GetFontSize(eFontSize.Normal) );
		limSmallPos = RelScreenX( sTextsStyle.CalcSize(tempV).x );
		limSmallNeg = RelScreenX( sTextsStyle.CalcSize(temppV).x );

		starSize = new Vector2( GetFontSize(eFontSize.Normal, true) * 0.75f / ScreenRatio(), GetFontSize(eFontSize.Normal, true) * 0.75f );
		float limStar = starSize.x * 4.2f;

		DrawText(pos + new Vector2( (-limSmallNeg/2)-(limStar/2), 0), temp, null, GetFontSize(eFontSize.Normal), TextAnchor.MiddleCenter, MenuManager.textColorNormal, true);
		DrawText(pos + new Vector2( (limSmallPos/2)-(limStar/2), 0), tempp, null, GetFontSize(eFontSize.Normal), TextAnchor.MiddleCenter, MenuManager.textColorActive, true);

		pos.x += limSmallPos/2 + limSmallNeg/2 + starSize.x/2;
		DrawStars(pos, starSize.y, stats.GetStars());
		
		pos.y -= GetFontSize(eFontSize.Small,true) * 1.4f;
		// The vertical divider is centred at x 0.5, drawn 0.15 below the current row.
		rect = AbsScreenCoord(0.5f, pos.y-0.15f, 0.015f, 0.4f);
		GUI.DrawTexture(rect, textureMisc[4]);
	
		// Column A runs from x 0.1 to 0.47 and column B from 0.53 to 0.9. Labels are left-anchored
		// at the first value and numbers right-anchored at the second, so each column fills its
		// half on either side of the divider.
		float offsetInitPosColA1 = 0.1f;
		float offsetInitPosColA2 = 0.47f;

		float offsetInitPosColB1 = 0.53f;
		float offsetInitPosColB2 = 0.9f;
		
		pos.x = offsetInitPosColA1;
		// The starting row is remembered so column B can restart at the same height after column A
		// has moved down.
		float initPosColA1 = pos.y;
		temp = LanguageManager.GetString(LanguageManager.eStrings.WavesCompleted) + ":";
		DrawText(pos, temp, null, GetFontSize(eFontSize.Small), TextAnchor.MiddleLeft, MenuManager.textColorNormal, true);
		pos.x = offsetInitPosColA2;
		temp = stats.GetWavesCompleted().ToString("N0", LanguageManager.GetCurrentCultureInfo());
		DrawText(pos, temp, null, GetFontSize(eFontSize.Small), TextAnchor.MiddleRight, MenuManager.textColorActive, true);
		
		pos.x = offsetInitPosColA1;
		pos.y -= GetFontSize(eFontSize.Small,true);
		temp = LanguageManager.GetString(LanguageManager.eStrings.MaxWavesUnwounded) + ":";
		DrawText(pos, temp, null, GetFontSize(eFontSize.Small), TextAnchor.MiddleLeft, MenuManager.textColorNormal, true);
		pos.x = offsetInitPosColA2;
		temp = stats.GetMaxWavesUnwounded().ToString("N0", LanguageManager.GetCurrentCultureInfo());
		DrawText(pos, temp, null, GetFontSize(eFontSize.Small), TextAnchor.MiddleRight, MenuManager.textColorActive, true);

		pos.x = offsetInitPosColA1;
		pos.y -= GetFontSize(eFontSize.Small,true);
		temp = LanguageManager.GetString(LanguageManager.eStrings.TotalKilled) + ":";
		DrawText(pos, temp, null, GetFontSize(eFontSize.Small), TextAnchor.MiddleLeft, MenuManager.textColorNormal, true);
		pos.x = offsetInitPosColA2;
		temp = stats.GetTotalKilled().ToString("N0", LanguageManager.GetCurrentCultureInfo());
		DrawText(pos, temp, null, GetFontSize(eFontSize.Small), TextAnchor.MiddleRight, MenuManager.textColorActive, true);
		
		// The three kill breakdown rows are indented 0.05 under the total-killed row.
		pos.x = offsetInitPosColA1 + 0.05f;
		pos.y -= GetFontSize(eFontSize.Small,true);
		temp = LanguageManager.GetString(LanguageManager.eStrings.KilledZombies) + ":";
		DrawText(pos, temp, null, GetFontSize(eFontSize.Small), TextAnchor.MiddleLeft, MenuManager.textColorNormal, true);
		pos.x = offsetInitPosColA2;
		temp = stats.GetKilledZombies().ToString("N0", LanguageManager.GetCurrentCultureInfo());
		DrawText(pos, temp, null, GetFontSize(eFontSize.Small), TextAnchor.MiddleRight, MenuManager.textColorActive, true);

		pos.x = offsetInitPosColA1 + 0.05f;
		pos.y -= GetFontSize(eFontSize.Small,true);
		temp = LanguageManager.GetString(LanguageManager.eStrings.KilledMonsters) + ":";
		DrawText(pos, temp, null, GetFontSize(eFontSize.Small), TextAnchor.MiddleLeft, MenuManager.textColorNormal, true);
		pos.x = offsetInitPosColA2;
		temp = stats.GetKilledMonsters().ToString("N0", LanguageManager.GetCurrentCultureInfo());
		DrawText(pos, temp, null, GetFontSize(eFontSize.Small), TextAnchor.MiddleRight, MenuManager.textColorActive, true);

		pos.x = offsetInitPosColA1 + 0.05f;
		pos.y -= GetFontSize(eFontSize.Small,true);
		temp = LanguageManager.GetString(LanguageManager.eStrings.KilledWitches) + ":";
		DrawText(pos, temp, null, GetFontSize(eFontSize.Small), TextAnchor.MiddleLeft, MenuManager.textColorNormal, true);
		pos.x = offsetInitPosColA2;
		temp = stats.GetKilledWitches().ToString("N0", LanguageManager.GetCurrentCultureInfo());
		DrawText(pos, temp, null, GetFontSize(eFontSize.Small), TextAnchor.MiddleRight, MenuManager.textColorActive, true);
		
		pos.x = offsetInitPosColB1;
		pos.y = initPosColA1;
		temp = LanguageManager.GetString(LanguageManager.eStrings.LifeLost) + ":";
		DrawText(pos, temp, null, GetFontSize(eFontSize.Small), TextAnchor.MiddleLeft, MenuManager.textColorNormal, true);
		pos.x = offsetInitPosColB2;
		temp = stats.GetLifeLost().ToString("N0", LanguageManager.GetCurrentCultureInfo());
		DrawText(pos, temp, null, GetFontSize(eFontSize.Small), TextAnchor.MiddleRight, MenuManager.textColorActive, true);
		
		pos.x = offsetInitPosColB1;
		pos.y -= GetFontSize(eFontSize.Small,true);
		temp = LanguageManager.GetString(LanguageManager.eStrings.ForceUsed) + ":";
		DrawText(pos, temp, null, GetFontSize(eFontSize.Small), TextAnchor.MiddleLeft, MenuManager.textColorNormal, true);
		pos.x = offsetInitPosColB2;
		temp = stats.GetForceUsed().ToString("N0", LanguageManager.GetCurrentCultureInfo());
		DrawText(pos, temp, null, GetFontSize(eFontSize.Small), TextAnchor.MiddleRight, MenuManager.textColorActive, true);
		
		pos.x = offsetInitPosColB1;
		pos.y -= GetFontSize(eFontSize.Small,true);
		temp = LanguageManager.GetString(LanguageManager.eStrings.PotionsCollected) + ":";
		DrawText(pos, temp, null, GetFontSize(eFontSize.Small), TextAnchor.MiddleLeft, MenuManager.textColorNormal, true);
		pos.x = offsetInitPosColB2;
		temp = stats.GetPotionsCollected().ToString("N0", LanguageManager.GetCurrentCultureInfo());
		DrawText(pos, temp, null, GetFontSize(eFontSize.Small), TextAnchor.MiddleRight, MenuManager.textColorActive, true);
		
		// Life and force collected are indented 0.05 under potions collected, in the same way as
		// the kill breakdowns.
		pos.x = offsetInitPosColB1 + 0.05f;
		pos.y -= GetFontSize(eFontSize.Small,true);
		temp = LanguageManager.GetString(LanguageManager.eStrings.LifeCollected) + ":";
		DrawText(pos, temp, null, GetFontSize(eFontSize.Small), TextAnchor.MiddleLeft, MenuManager.textColorNormal, true);
		pos.x = offsetInitPosColB2;
		temp = stats.GetLifeCollected().ToString("N0", LanguageManager.GetCurrentCultureInfo());
		DrawText(pos, temp, null, GetFontSize(eFontSize.Small), TextAnchor.MiddleRight, MenuManager.textColorActive, true);
		
		pos.x = offsetInitPosColB1 + 0.05f;
		pos.y -= GetFontSize(eFontSize.Small,true);
		temp = LanguageManager.GetString(LanguageManager.eStrings.ForceCollected) + ":";
		DrawText(pos, temp, null, GetFontSize(eFontSize.Small), TextAnchor.MiddleLeft, MenuManager.textColorNormal, true);
		pos.x = offsetInitPosColB2;
		temp = stats.GetForceCollected().ToString("N0", LanguageManager.GetCurrentCultureInfo());
		DrawText(pos, temp, null, GetFontSize(eFontSize.Small), TextAnchor.MiddleRight, MenuManager.textColorActive, true);
		
		pos.x = offsetInitPosColB1;
		pos.y -= GetFontSize(eFontSize.Small,true);
		temp = LanguageManager.GetString(LanguageManager.eStrings.SpellsUsed) + ":";
		DrawText(pos, temp, null, GetFontSize(eFontSize.Small), TextAnchor.MiddleLeft, MenuManager.textColorNormal, true);
		pos.x = offsetInitPosColB2;
		temp = stats.GetSpellsUsed().ToString("N0", LanguageManager.GetCurrentCultureInfo());
		DrawText(pos, temp, null, GetFontSize(eFontSize.Small), TextAnchor.MiddleRight, MenuManager.textColorActive, true);
		
		// Below the last row of column B, which has the same number of rows as column A, a
		// horizontal divider closes the table.
		pos.y -= GetFontSize(eFontSize.Normal,true) * 0.5f + 0.015f;
		rect = AbsScreenCoord(0.5f, pos.y, 3.0f, 0.005f);
		GUI.DrawTexture(rect, textureMisc[4]);
	
		pos.x = 0.5f;
		pos.y -= GetFontSize(eFontSize.Normal,true) * 0.5f + 0.015f;
		// Four pieces are measured at normal size and laid end to end, centred on x 0.5: the
		// label, the gems gained with a leading "+", a three-space-padded total label, and the
		// total. Each centre is placed from half-widths so neighbouring pieces meet exactly.
		sTextsStyle.fontSize = (int) AbsScreenY( GetFontSize(eFontSize.Normal) );
		temp = LanguageManager.GetString(LanguageManager.eStrings.GemsCollected) + ":";
		GUIContent tempL1 = new GUIContent(temp);
		float limL1 = RelScreenX( sTextsStyle.CalcSize(tempL1).x );
		string tempL2 = " +" + stats.GetGemsCollected().ToString("N0", LanguageManager.GetCurrentCultureInfo());
		GUIContent temppL2 = new GUIContent(tempL2);
		float limL2 = RelScreenX( sTextsStyle.CalcSize(temppL2).x );
		string tempL3 = "   " + LanguageManager.GetString(LanguageManager.eStrings.TotalGems) + ":";
		GUIContent temppL3 = new GUIContent(tempL3);
		float limL3 = RelScreenX( sTextsStyle.CalcSize(temppL3).x );
		string tempL4 = " " + PlayerManager.GetStats().GetGems().ToString("N0", LanguageManager.GetCurrentCultureInfo());
		GUIContent temppL4 = new GUIContent(tempL4);
		float limL4 = RelScreenX( sTextsStyle.CalcSize(temppL4).x );

		DrawText(pos + new Vector2( (-limL2/2)-limL3/2-limL4/2, 0), temp, null, GetFontSize(eFontSize.Normal), TextAnchor.MiddleCenter, MenuManager.textColorNormal, true);
		DrawText(pos + new Vector2( (limL1/2)-limL3/2-limL4/2, 0), tempL2, null, GetFontSize(eFontSize.Normal), TextAnchor.MiddleCenter, MenuManager.textColorGems, true);
		DrawText(pos + new Vector2( (limL1/2)+(limL2/2)-limL4/2, 0), tempL3, null, GetFontSize(eFontSize.Normal), TextAnchor.MiddleCenter, MenuManager.textColorNormal, true);
		DrawText(pos + new Vector2( (limL1/2)+limL2/2+limL3/2, 0), tempL4, null, GetFontSize(eFontSize.Normal), TextAnchor.MiddleCenter, MenuManager.textColorGems, true);
		
		// Returns to the screen stored in MenuManager.previousScreen, so this page can be left
		// back to the screen that opened it.
		BackButton(MenuManager.previousScreen);
	}
	
	/// <summary>
	/// Draws the pause screen: the gem count and titles, one row with the wave and total kills
	/// around a paused message, the challenges with progress, the score and high score, and the
	/// bottom buttons.
	/// </summary>
	private void MenuScreenPause()
	{
		var initPos = new Vector2(0.5f,0.9f);
		var pos = initPos;
		
		pos.x += 0.02f;
		
		string temp = PlayerManager.GetStats().GetGems().ToString("N0", LanguageManager.GetCurrentCultureInfo());
		DrawText(pos, temp, textureMisc[2], MenuManager.GetFontSize(eFontSize.Normal), TextAnchor.MiddleLeft, MenuManager.textColorGems, true);
		
		pos.x = initPos.x;
		temp = LanguageManager.GetString( (LanguageManager.eStrings)((int) LanguageManager.eStrings.ChapterI + (int)GameManager.sceneData.chapter) );
		temp += ": " + LanguageManager.GetString( (LanguageManager.eStrings)((int) LanguageManager.eStrings.TheVillage + (int)GameManager.sceneData.chapter) );
		DrawText(pos, temp, null, GetFontSize(eFontSize.Normal), TextAnchor.MiddleCenter, MenuManager.textColorNormalDark, true);
		
		pos.y -= GetFontSize(eFontSize.Normal,true) * 0.8f;
		temp = LanguageManager.GetString( (LanguageManager.eStrings)((int) LanguageManager.eStrings.SceneI + (int)GameManager.sceneData.scene) );
		temp += ": " + LanguageManager.GetString( (LanguageManager.eStrings)((int) LanguageManager.eStrings.VillageI + (int)GameManager.sceneData.scene) );
		DrawText(pos, temp, null, GetFontSize(eFontSize.Normal), TextAnchor.MiddleCenter, MenuManager.textColorNormal, true);
		
		pos.x = 0.175f;
		pos.y -= GetFontSize(eFontSize.Normal,true);
		string tempNeg = LanguageManager.GetString(LanguageManager.eStrings.Wave) + ":";
		// nWave is shown plus one, so an index of 0 appears as wave 1, followed by the count of
		// unwounded waves in brackets.
		string tempPos = " " + (ZombieManager.nWave+1) + " (" + LanguageManager.GetString(LanguageManager.eStrings.Unwounded) + " " + PlayerManager.GetStats().GetWavesUnwounded() + ")";
		GUIContent tempNegV = new GUIContent(tempNeg);
		GUIContent tempPosV = new GUIContent(tempPos);
		
		sTextsStyle.fontSize = (int) AbsScreenY( GetFontSize(eFontSize.Small) );
		// Same edge-to-edge layout as elsewhere: limSmallPos holds the label width and limSmallNeg
		// the value width, each used to offset the other piece.
		float limSmallPos = RelScreenX( sTextsStyle.CalcSize(tempNegV).x );
		float limSmallNeg = RelScreenX( sTextsStyle.CalcSize(tempPosV).x );
		
		DrawText(pos - new Vector2( limSmallNeg/2, 0), tempNeg, null, GetFontSize(eFontSize.Small), TextAnchor.MiddleCenter, MenuManager.textColorNormal, true);
		DrawText(pos + new Vector2( limSmallPos/2, 0), tempPos, null, GetFontSize(eFontSize.Small), TextAnchor.MiddleCenter, MenuManager.textColorActive, true);
		
		pos.x = 0.5f;
		
		temp = LanguageManager.GetString(LanguageManager.eStrings.GamePaused);
		DrawText(pos, temp, null, GetFontSize(eFontSize.Normal), TextAnchor.MiddleCenter, MenuManager.textColorActive, true);
		
		// Total kills sit at x 0.825 on the same row as the wave counter at 0.175, and the paused
		// message at 0.5.
		pos.x = 0.825f;
		tempNeg = LanguageManager.GetString(LanguageManager.eStrings.TotalKilled) + ":";
		tempPos = " " + PlayerManager.GetStats().GetTotalKilled().ToString("N0", LanguageManager.GetCurrentCultureInfo());
		tempNegV = new GUIContent(tempNeg);
		tempPosV = new GUIContent(tempPos);
		
		sTextsStyle.fontSize = (int) AbsScreenY( GetFontSize(eFontSize.Small) );
		limSmallPos = RelScreenX( sTextsStyle.CalcSize(tempNegV).x );
		limSmallNeg = RelScreenX( sTextsStyle.CalcSize(tempPosV).x );
		
		DrawText(pos - new Vector2( limSmallNeg/2, 0), tempNeg, null, GetFontSize(eFontSize.Small), TextAnchor.MiddleCenter, MenuManager.textColorNormal, true);
		DrawText(pos + new Vector2( limSmallPos/2, 0), tempPos, null, GetFontSize(eFontSize.Small), TextAnchor.MiddleCenter, MenuManager.textColorActive, true);
		
		pos.y -= GetFontSize(eFontSize.Normal,true) * 0.5f + 0.015f;
		Rect rect = AbsScreenCoord(0.5f, pos.y, 2.0f, 0.005f);
		GUI.DrawTexture(rect, textureMisc[4]);
		
		pos.x = 0.5f;
		pos.y -= GetFontSize(eFontSize.Small,true) * 0.5f + 0.015f;
		for(int i=0; i<3; i++)
		{
			tempNeg = ChallengesManager.GetChallengeString(i);
			string temppostscene = " (" + ChallengesManager.GetStatsValue(i).ToString("N0", LanguageManager.GetCurrentCultureInfo())+ ")";
			GUIContent tempV = new GUIContent(tempNeg, textureMisc[ (ChallengesManager.chgData[i].bAchieved)?5:6 ]);
			GUIContent temppostsceneV = new GUIContent(temppostscene);
			sTextsStyle.fontSize = (int) AbsScreenY( GetFontSize(eFontSize.Small) );
			float bonusLimSmallPos = RelScreenX( sTextsStyle.CalcSize(tempV).x ) + GetFontSize(eFontSize.Small,true)/ScreenRatio();
			float bonusLimSmallNeg = RelScreenX( sTextsStyle.CalcSize(temppostsceneV).x );
			DrawText(pos - new Vector2( bonusLimSmallNeg/2, 0), tempNeg, tempV.image, GetFontSize(eFontSize.Small), TextAnchor.MiddleCenter, MenuManager.textColorActive, true);
			Color color = textColorNormal; 
			if(ChallengesManager.chgData[i].bAchieved)
			{
				color = textColorGreen;
			}
			DrawText(pos + new Vector2( bonusLimSmallPos/2, 0), temppostscene, null, GetFontSize(eFontSize.Small), TextAnchor.MiddleCenter, color, true);
			pos.y -= GetFontSize(eFontSize.Small,true);
		}
		
		// Moves from the row after the last challenge back up half a small line, minus a 0.015
		// gap, and draws a divider there.
		pos.y += GetFontSize(eFontSize.Small,true) * 0.5f - 0.015f;
		rect = AbsScreenCoord(0.5f, pos.y, 3.0f, 0.005f);
		GUI.DrawTexture(rect, textureMisc[4]);
		
		pos.x = 0.5f;
		pos.y -= GetFontSize(eFontSize.Normal,true) * 0.5f + 0.015f;
		tempNeg = LanguageManager.GetString(LanguageManager.eStrings.Score) + ":";
		tempPos = " " + PlayerManager.GetStats().GetScore().ToString("N0", LanguageManager.GetCurrentCultureInfo());
		tempNegV = new GUIContent(tempNeg);
		tempPosV = new GUIContent(tempPos);
		
		sTextsStyle.fontSize = (int) AbsScreenY( GetFontSize(eFontSize.Normal) );
		limSmallPos = RelScreenX( sTextsStyle.CalcSize(tempNegV).x );
		limSmallNeg = RelScreenX( sTextsStyle.CalcSize(tempPosV).x );
		
		DrawText(pos - new Vector2( limSmallNeg/2, 0), tempNeg, null, GetFontSize(eFontSize.Normal), TextAnchor.MiddleCenter, MenuManager.textColorNormal, true);
		DrawText(pos + new Vector2( limSmallPos/2, 0), tempPos, null, GetFontSize(eFontSize.Normal), TextAnchor.MiddleCenter, MenuManager.textColorActive, true);
		
		pos.x = 0.5f;
		pos.y -= GetFontSize(eFontSize.Normal,true);
		tempNeg = LanguageManager.GetString(LanguageManager.eStrings.HighScore) + ":";
		tempPos = " " + PlayerManager.GetStats().GetHighScoreCurrentScene().ToString("N0", LanguageManager.GetCurrentCultureInfo());
		tempNegV = new GUIContent(tempNeg);
		tempPosV = new GUIContent(tempPos);
		
		sTextsStyle.fontSize = (int) AbsScreenY( GetFontSize(eFontSize.Normal) );
		limSmallPos = RelScreenX( sTextsStyle.CalcSize(tempNegV).x );
		limSmallNeg = RelScreenX( sTextsStyle.CalcSize(tempPosV).x );
		
		Vector2 starSize = new Vector2( GetFontSize(eFontSize.Normal, true) * 0.75f / ScreenRatio(), GetFontSize(eFontSize.Normal, true) * 0.75f );
		float limstar = starSize.x * 4.2f;
		
		DrawText(pos + new Vector2( (-limSmallNeg/2)-(limstar/2), 0), tempNeg, null, GetFontSize(eFontSize.Normal), TextAnchor.MiddleCenter, MenuManager.textColorNormal, true);
		DrawText(pos + new Vector2( (limSmallPos/2)-(limstar/2), 0), tempPos, null, GetFontSize(eFontSize.Normal), TextAnchor.MiddleCenter, MenuManager.textColorActive, true);
		
		int stars = PlayerManager.GetStats().GetStarsCurrentScene();
		pos.x += limSmallPos/2 + limSmallNeg/2 + starSize.x/2;
		DrawStars(pos, starSize.y, stars);
		
		initPos = new Vector2(0.5f, 0.125f);
		pos = initPos;
		
		Vector2 offsetButtons = new Vector2(0.11f,0.03f) ;
		float offsetButtonsExtra = 0.02f;
		
		pos.x = initPos.x - offsetButtons.x*3 - offsetButtonsExtra*2;
		pos.y = initPos.y + offsetButtons.y*3;
		rect = new Rect(pos.x, pos.y, normalButtonSize.x, normalButtonSize.y);
		GUIStyle style = GUI.skin.GetStyle("Button_Leaderboards");
		if( GUIButton(rect, style, LanguageManager.GetString(LanguageManager.eStrings.Leaderboards) ) )
		{
			if(Application.internetReachability == NetworkReachability.NotReachable)
			{
				SetCurrentDialog( eDialog.YouAreOffline );
			}
			else if(!GameManager.isPC && GameManager.settings.HeyZap)
			{
				Heyzap.showLeaderboards( HeyzapManager.GetStringLevelID((int)GameManager.sceneData.scene + (int)GameManager.maxChapters + 2) );
			}
		}
		
		pos.x = initPos.x - offsetButtons.x*2 - offsetButtonsExtra*2;
		pos.y = initPos.y + offsetButtons.y*2;
		rect = new Rect(pos.x, pos.y, normalButtonSize.x, normalButtonSize.y);
		style = GUI.skin.GetStyle("Button_Achievements");
		if( GUIButton(rect, style, LanguageManager.GetString(LanguageManager.eStrings.Achievements) ) )
		{
			if(Application.internetReachability == NetworkReachability.NotReachable)
			{
				SetCurrentDialog( eDialog.YouAreOffline );
			}
			else if(!GameManager.isPC && GameManager.settings.HeyZap)
			{
				Heyzap.showAchievements();
			}
		}
		
		pos.x = initPos.x - offsetButtons.x - offsetButtonsExtra;
		pos.y = initPos.y + offsetButtons.y;
		rect = new Rect(pos.x, pos.y, normalButtonSize.x, normalButtonSize.y);
		style = GUI.skin.GetStyle("Button_Exit");
		// Exit leaves the level through the BackToMenu dialog, the same as the Escape key. Before
		// the dialog opens, leaderboards are submitted and achievements checked, because a
		// mid-level exit does not pass through the results screen that normally does this.
		if( GUIButton(rect, style, LanguageManager.GetString(LanguageManager.eStrings.Exit) ) || (GameManager.bInputEscapePressed && !AnyActiveDialog()) )
		{
			GameManager.bInputEscapePressed = false;
			HeyzapManager.SubmitLeaderboards((int)GameManager.sceneData.scene);
			HeyzapManager.CheckAchievements();
			SetCurrentDialog(eDialog.BackToMenu);
		}
		
		pos.x = initPos.x;
		pos.y = initPos.y + offsetButtons.y*2;
		rect = new Rect(pos.x, pos.y, bigButtonSize.x, bigButtonSize.y);
		style = GUI.skin.GetStyle("Button_Play");
		if( GUIButton(rect, style, LanguageManager.GetString(LanguageManager.eStrings.Play) ) )
		{
			// Resume returns to Game, and InitCurrentScreen then resumes play and restores the
			// HUD.
			ChangeCurrentScreen(eMenuScreen.Game);
		}
		
		pos.x = initPos.x + offsetButtons.x + offsetButtonsExtra;
		pos.y = initPos.y + offsetButtons.y;
		rect = new Rect(pos.x, pos.y, normalButtonSize.x, normalButtonSize.y);
		style = GUI.skin.GetStyle("Button_Replay");
		if( GUIButton(rect, style, LanguageManager.GetString(LanguageManager.eStrings.Replay) ) )
		{
			// Replay asks for confirmation through a dialog here, unlike the results screen, which
			// reloads the scene directly.
			SetCurrentDialog(eDialog.ReplayScene);
		}
		
		pos.x = initPos.x + offsetButtons.x*2 + offsetButtonsExtra*2;
		pos.y = initPos.y + offsetButtons.y*2;
		rect = new Rect(pos.x, pos.y, normalButtonSize.x, normalButtonSize.y);
		style = GUI.skin.GetStyle("Button_Settings");
		if( GUIButton(rect, style, LanguageManager.GetString(LanguageManager.eStrings.Settings) ) )
		{
			ChangeCurrentScreen(eMenuScreen.Settings);
		}

		pos.x = initPos.x + offsetButtons.x*3 + offsetButtonsExtra*2;
		pos.y = initPos.y + offsetButtons.y*3;
		rect = new Rect(pos.x, pos.y, normalButtonSize.x, normalButtonSize.y);
		style = GUI.skin.GetStyle("Button_Help");
		if( GUIButton(rect, style, LanguageManager.GetString(LanguageManager.eStrings.GameHelp) ) )
		{
			ChangeCurrentScreen(eMenuScreen.GameHelp);
		}
		
		if(GameManager.settings.HeyZap)
		{
			// Same relative rect and online and non-PC checks as the check-in button on the
			// results screen.
			rect = new Rect(0.91f, 0.92f, 0.14f, 0.1f);
			style = GUI.skin.GetStyle("Button_Heyzap");
			if( GUIButton(rect, style) )
			{
				if(Application.internetReachability == NetworkReachability.NotReachable)
				{
					SetCurrentDialog( eDialog.YouAreOffline );
				}
				else if(!GameManager.isPC)
				{
					Heyzap.checkin();
					GA.API.Design.NewEvent("Game:PressHeyzap");
				}
			}
		}
	}

	/// <summary>
	/// Adds nothing to the base per-frame update.
	/// </summary>
	public override void Update ()
	{
		base.Update();
	}

	/// <summary>
	/// Called by Unity for each GUI event. The skin is assigned on every call because GUI.skin is
	/// global immediate-mode state, and each GetStyle lookup above depends on it.
	/// </summary>
	public override void OnGUI ()
	{
		GUI.skin = gameGUISkin;
		
		switch (currentScreen)
		{
		// During play no menu is drawn here.
		case eMenuScreen.Game:
			break;
		case eMenuScreen.PreScene:
			MenuScreenPreScene();
			break;
		case eMenuScreen.PostScene:
			MenuScreenPostScene();
			break;
		case eMenuScreen.PostSceneDetails:
			MenuScreenPostSceneDetails();
			break;
		case eMenuScreen.Pause:
			MenuScreenPause();
			break;
		}
		
		// The base OnGUI runs after the screen routine, so whatever it draws comes later in the
		// same GUI pass.
		base.OnGUI ();
	}
}
