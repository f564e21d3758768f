/*
 * Runs the game's menu screens on Unity's immediate-mode GUI. It combines a static screen state
 * machine, swipe-scrolled carousels of windows, a modal dialog layer, and helpers that turn
 * screen-relative coordinates into pixels. ChangeCurrentScreen records a target screen and starts
 * a fade to black. Update then calls UpdateChangeScreen each frame until half the fade time has
 * passed, swaps screens, runs InitCurrentScreen and fades back in. Update also turns horizontal
 * drags into scrollX, which the Spells and Store screens read in OnGUI to place and pick their
 * windows. OnGUI draws the current screen and then, while a dialog is set, DialogManager on top of
 * it; confirmed dialog answers change screens, gems or unlocks.
 */
using UnityEngine;
using System.Linq;

public class MenuManager : MonoBehaviour
{
	// Constants
	const float resizeFont = 0.65f;
	/// <summary>
	/// Number of rule pages; RenderHelpScreenRules keeps nRule within 0..maxRules-1 and shows the
	/// page as "n / 10".
	/// </summary>
	public const int maxRules = 10;
	/// <summary>
	/// Number of tip pages; RenderHelpScreenTips keeps nTip within 0..maxTips-1 in the same way.
	/// </summary>
	public const int maxTips = 10;
	/// <summary>
	/// Offset used by WindowSpell to turn a spell id into a product index: spell id 3 gives 10 + 3
	/// - 1 = 12.
	/// </summary>
	const int maxProducts = 10;
	/// <summary>
	/// Gem count shown in the free-gems label on the Spells screen and in the FreeGems dialog text;
	/// this class only formats it.
	/// </summary>
	public const int nFreeGemsVideo = 100;
	
	// Enumerators
	public enum eMenuScreen
	{
		/// <summary>
		/// Screens of the state machine. OnGUI in this class draws Spells, Store, Settings,
		/// GameHelp, Loading and FirstTime and draws nothing for the other values;
		/// InitCurrentScreen prepares only some of them.
		/// </summary>
		Main = 0,
		Game,
		Leaderboards,
		Achievements,
		Spells,
		ChapterSel,
		SceneSel,
		Store,
		Settings,
		GameHelp,
		Loading,
		PreScene,
		PostScene,
		PostSceneDetails,
		Pause,
		FirstTime
	};
	/// <summary>
	/// Screen chosen in the Inspector. Start copies it into currentScreen and nextScreen, or first
	/// replaces it with FirstTime on a first main-menu launch.
	/// </summary>
	public eMenuScreen initialScreen;
	/// <summary>
	/// Screen shown before the current one, set when a change completes. Back buttons and the
	/// Store's starting window read it. Because it is static, it keeps its value across scene
	/// loads, and Start relies on that.
	/// </summary>
	public static eMenuScreen previousScreen;
	/// <summary>
	/// Screen being drawn now; nextScreen differs from it only while a change is in progress.
	/// </summary>
	public static eMenuScreen currentScreen;
	/// <summary>
	/// Target of the pending change. ChangeCurrentScreen refuses new requests while this differs
	/// from currentScreen, so only one change is in flight at a time.
	/// </summary>
	public static eMenuScreen nextScreen;
	/// <summary>
	/// Realtime at which the current change began. UpdateChangeScreen and MenuScreenLoading measure
	/// elapsed time from it; without a fade-out it is shifted by half the duration.
	/// </summary>
	private static float timeChangeScreen;
	/// <summary>
	/// Full change duration, 0.5 s from Start: the first half is the fade out, and the second half
	/// is the fade in after the swap.
	/// </summary>
	private static float maxTimeChangeScreen;
	/// <summary>
	/// Frame in which InitCurrentScreen last ran; Update clears bScreenChangedLastFrame as soon as
	/// a later frame starts.
	/// </summary>
	private int frameScreen;
	/// <summary>
	/// True only during the frame in which a new screen was initialised; it is exposed through
	/// IsScreenChangedLastFrame.
	/// </summary>
	private static bool bScreenChangedLastFrame;

	public enum eHelpScreen
	{
		/// <summary>
		/// Help screen tabs. The values 0..3 index the four-element title, width and box arrays
		/// built in MenuScreenGameHelp.
		/// </summary>
		Controls = 0,
		Rules,
		Tips,
		Credits,
		MaxHelpScreens
	};
	/// <summary>
	/// Selected help tab. Start resets it to Controls; otherwise it keeps its value between visits
	/// to the help screen.
	/// </summary>
	private eHelpScreen currentHelpScreen;
	
	public enum eDialog
	{
		/// <summary>
		/// Modal dialogs. Any value other than None makes AnyActiveDialog true, which stops
		/// GUIButton clicks, tab and payment toggles, and swipe scrolling until DialogManager sets
		/// it back to None.
		/// </summary>
		None = 0,
		BackToMenu,
		ReplayScene,
		NotEnoughGems,
		UnlockWithGems,
		ExitGame,
		NoVideosAvailable,
		RateGame,
		FreeGems,
		YouAreOffline
	};

	/// <summary>
	/// State of the single active dialog: which one it is, when it was set, and two integer
	/// arguments. For UnlockWithGems, value1 is the gem price and value2 is the spell or scene id
	/// to unlock.
	/// </summary>
	public struct sDialog
	{
		public eDialog current;
		public float time;
		public int value1;
		public int value2;
		
		/// <summary>
		/// Clears the dialog and stamps the current realtime. Start calls it because the static
		/// field would otherwise keep a dialog from the previous scene.
		/// </summary>
		public void Reset()
		{
			current = eDialog.None;
			time = GameManager.GetRealtimeTime();
			value1 = 0;
			value2 = 0;
		}
	};
	/// <summary>
	/// Shared dialog state, read and written through GetCurrentDialog, SetCurrentDialog and
	/// AnyActiveDialog.
	/// </summary>
	public static sDialog dialog;

	// PROPERTIES

	// GUI
	public GUISkin gameGUISkin;
	/// <summary>
	/// Static copy of gameGUISkin, assigned in Start.
	/// </summary>
	public static GUISkin sGameGUISkin;
	public GUIStyle textsStyleZombie;
	public GUIStyle textsStyleNormal;
	/// <summary>
	/// Style that all text drawing goes through. SetZombieFont points it at one of the two
	/// Inspector styles. DrawText and DrawTextRect overwrite its size, alignment, wrapping and
	/// colour on every call, so any code that measures text with it must set fontSize itself first.
	/// </summary>
	public static GUIStyle sTextsStyle;

	// Text Colors
	public static Color textColorNormal;
	/// <summary>
	/// Text colours are assigned in Start. textColorBackground is the colour of the offset shadow
	/// drawn behind text, and it takes the alpha of the main colour.
	/// </summary>
	public static Color textColorNormalDark;
	public static Color textColorBackground;
	public static Color textColorActive;
	public static Color textColorGems;
	public static Color textColorGreen;
	public static Color textColorBlue;

	// 3D
	public GameObject screenBackgroundMasterGObj;
	/// <summary>
	/// Instance of screenBackgroundMasterGObj created in Start. Hide and Unhide switch it on and
	/// off, and Light and Dark tint its GUITexture.
	/// </summary>
	private GameObject screenBackgroundGObj;
	/// <summary>
	/// One-pixel texture of black at 60% alpha, stretched over the whole screen behind dialogs.
	/// </summary>
	private Texture2D darkTex;
	
	// Textures
	public enum eTextureMisc
	{
		/// <summary>
		/// Indices into textureMisc, so the Inspector array must follow this order. WindowSpell
		/// adds the spell id to IconSpellForce, so the twelve icons from IconSpellForce to
		/// IconSpellForceShield must stay contiguous and match spellsWS.num.
		/// </summary>
		GameLogo = 0,
		Window,
		IconGem,
		IconZombie,
		SliderMark,
		IconOK,
		IconNoOK,
		IconStar,
		IconStarActive,
		IconSpellForce,
		IconSpellFireBall,
		IconSpellFireWall,
		IconSpellLightningBall,
		IconSpellLightningBolt,
		IconSpellRainbowBall,
		IconSpellWhirlwind,
		IconSpellBlackHole,
		IconSpellSlowdown,
		IconSpellParalysis,
		IconSpellShield,
		IconSpellForceShield,
		IconPotionForce,
		HelpHit,
		HelpSweep,
		HelpDrag,
		HelpTakeItem,
		HelpTurnCamera,
		HelpLifeForce,
		StartIconDarkness,
		StartIconHeadphones,
		StartIconSettings
	};
	/// <summary>
	/// Inspector textures indexed by eTextureMisc.
	/// </summary>
	public Texture [] textureMisc;
	/// <summary>
	/// Static copy of textureMisc set in Start, for static drawing code such as TutorialTips.
	/// </summary>
	public static Texture [] sTextureMisc;

	// Tips
	public static int currentTip;
	
	// Buttons
	public static Vector2 smallButtonSize;
	/// <summary>
	/// Sizes in relative units, set in Start. Height is width times the screen ratio so buttons
	/// come out square in pixels; small is half and big is one and a half times the normal size.
	/// </summary>
	public static Vector2 normalButtonSize;
	public static Vector2 bigButtonSize;

	// Enumerators
	public enum eFontSize
	{
		/// <summary>
		/// Keys for GetFontSize; the sizes are fractions of screen height.
		/// </summary>
		VerySmall = 0,
		Small,
		Normal,
		Big,
		VeryBig
	};

	// WINDOWS SCROLL
	public struct sWindowsScroll
	{
		/// <summary>
		/// num is the window count and sel the index nearest the centre. rect holds the centre
		/// position and full size of the centred window. maxDistX is the spacing between window
		/// centres, which is also the scroll distance per window. minRelSize is the scale a window
		/// reaches at the screen edge.
		/// </summary>
		public int num;
		public int sel;
		public Rect rect;
		public float maxDistX;
		public float minRelSize;
	};
	/// <summary>
	/// Carousel settings for the Spells screen (12 windows) and the Store screen (10 windows),
	/// filled in Start.
	/// </summary>
	private sWindowsScroll spellsWS;
	private sWindowsScroll storeSelWS;
	
	// INPUTS
	public Texture [] textureProductSel;
	/// <summary>
	/// Where the last press began, with both axes divided by screen width. LatestInputNear compares
	/// the current pointer with it to tell a tap from a drag.
	/// </summary>
	public static Vector2 inputRelPosLatestDown;
	/// <summary>
	/// Pointer x in pixels for this frame and the previous one. InputMoveXLastFrame keeps them, and
	/// Update resyncs them while scrolling is blocked.
	/// </summary>
	private float inputPosX;
	private float inputPosXOld;
	/// <summary>
	/// Last per-frame horizontal drag in pixels, stored by Update while it is scrolling.
	/// </summary>
	public static float inputMoveXLastFrame;
	/// <summary>
	/// Carousel position in relative screen units: 0 centres window 0, and k * maxDistX centres
	/// window k. newScrollX is the target it eases towards when not dragging, and maxScrollX is its
	/// upper clamp.
	/// </summary>
	public static float scrollX;
	public static float newScrollX;
	public static float maxScrollX;
	/// <summary>
	/// Payment choice on the Spells screen. WindowSpell forces it to true for the selected locked
	/// spell when the player has too few gems.
	/// </summary>
	public static bool payWithMoney;
	/// <summary>
	/// Set during OnGUI when the pointer is over a control. The next Update reads it so that press
	/// does not scroll the carousel, then clears it.
	/// </summary>
	public static bool bInputOnGUI;
	
	// SCENE LOAD
	public static string sceneNameToLoad;
	
	// TUTORIAL
	public static int nTutorialTip;
	
	// Help
	private int nRule;
	/// <summary>
	/// Pages shown on the Tips tab; nRule does the same for Rules, and both are reset to 0 in
	/// Start.
	/// </summary>
	private int nTip;

	// FUNCTIONS

	// Convenience functions to position textures relative to screen size
	public static float 	ScreenRatio() {return (float)Screen.width / Screen.height;}
	/// <summary>
	/// Relative coordinates run from 0 to 1 across the screen. The RelScreen helpers divide pixels
	/// by the screen size, and the AbsScreen helpers multiply back.
	/// </summary>
	public static float 	RelScreenX(float screenX) {return screenX / Screen.width;}
	public static float 	RelScreenY(float screenY) {return screenY / Screen.height;}
	public static float 	AbsScreenX(float screenX) {return screenX * Screen.width;}
	public static float 	AbsScreenY(float screenY) {return screenY * Screen.height;}
	/// <summary>
	/// Turns a rect given by its centre and size in relative units, with y measured up from the
	/// bottom, into a pixel GUI rect with a top-left corner and y measured down. On 1280x720, (0.5,
	/// 0.5, 0.2, 0.1) gives x = 0.4 * 1280 = 512, y = (1 - 0.5 - 0.05) * 720 = 324, width 256 and
	/// height 72.
	/// </summary>
	public static Rect		AbsScreenCoord(float x, float y, float sx, float sy) {return new Rect(AbsScreenX(x - (sx / 2)), AbsScreenY(1 - y - (sy / 2)), AbsScreenX(sx), AbsScreenY(sy));}
	public static Rect		AbsScreenCoord(Rect rect) {return AbsScreenCoord(rect.x, rect.y, rect.width, rect.height);}
	/// <summary>
	/// Same centre-to-corner conversion but without flipping y, because Input positions grow
	/// upwards from the bottom. The result is only compared with mouse or touch positions, never
	/// drawn.
	/// </summary>
	public Rect				AbsInputCoord(Rect rect) {return new Rect(AbsScreenX(rect.x - (rect.width / 2)), AbsScreenY(rect.y - (rect.height / 2)), AbsScreenX(rect.width), AbsScreenY(rect.height));}

	// INPUTS
	public bool AnyInput()
	{
		// On PC only the left mouse button counts; on other platforms any touch counts.
		if (GameManager.isPC)
			{if (Input.GetMouseButton(0)) return true;}
		else
			{if (Input.touchCount > 0) return true;}
		return false;
	}

	public bool AnyInputDown()
	{
		// For touch, only the first touch's phase is checked, so a second finger landing does not
		// report a new press.
		if (GameManager.isPC)
			{if (Input.GetMouseButtonDown(0)) return true;}
		else
			{if (Input.touchCount > 0 && Input.touches[0].phase == TouchPhase.Began) return true;}
		return false;
	}

	public bool AnyInputUp()
	{
		// Reports the release of the left button, or the end of the first touch.
		if (GameManager.isPC)
			{if (Input.GetMouseButtonUp(0)) return true;}
		else
			{if (Input.touchCount > 0 && Input.touches[0].phase == TouchPhase.Ended) return true;}
		return false;
	}

	public Vector2 GetInputPos()
	{
		// Pixel coordinates with the origin at bottom-left; returns (0, 0) on a touch device with
		// no touches.
		Vector2 result = new Vector2 (0, 0);
		if (GameManager.isPC)
			{result = Input.mousePosition;}
		else if (Input.touchCount > 0)
			{result = Input.touches[0].position;}
		return result;
	}

	public bool AnyInputInsideRect(Rect rect)
	{
		Vector2 pos;
		// True while the pointer is held strictly inside a rect in input coordinates from
		// AbsInputCoord. With touch, exactly one finger must be down, so two-finger gestures never
		// count as being over a control.
		if (GameManager.isPC)
		{
			if (!Input.GetMouseButton(0)) return false;
			pos = Input.mousePosition;
		}
		else
		{
			if (Input.touchCount != 1) return false;
			pos = Input.touches[0].position;
		}
		if (pos.x > rect.x && pos.x < rect.x + rect.width && pos.y > rect.y && pos.y < rect.y + rect.height) return true;
		return false;
	}

	public bool CheckInputDownRect(Rect rect)
	{
		Vector2 pos;
		// Press that started this frame strictly inside the rect, with the same single-touch rule.
		if (GameManager.isPC)
		{
			if (!Input.GetMouseButtonDown(0)) return false;
			pos = Input.mousePosition;
		}
		else
		{
			if (Input.touchCount != 1) return false;
			if (Input.touches[0].phase != TouchPhase.Began) return false;
			pos = Input.touches[0].position;
		}
		if (pos.x > rect.x && pos.x < rect.x + rect.width && pos.y > rect.y && pos.y < rect.y + rect.height) return true;
		return false;
	}

	public bool CheckInputUpRect(Rect rect)
	{
		Vector2 pos;
		// Release in this frame inside the rect; the carousel windows use it so a tap acts when
		// the finger lifts.
		if (GameManager.isPC)
		{
			if (!Input.GetMouseButtonUp(0)) return false;
			pos = Input.mousePosition;
		}
		else
		{
			if (Input.touchCount != 1) return false;
			if (Input.touches[0].phase != TouchPhase.Ended) return false;
			pos = Input.touches[0].position;
		}
		if (pos.x > rect.x && pos.x < rect.x + rect.width && pos.y > rect.y && pos.y < rect.y + rect.height) return true;
		return false;
	}

	public bool LatestInputNear()
	{
		// Tap test: true when the pointer is less than 0.02 relative units from where the press
		// began, so a release that ends a swipe is not taken as a tap. Both axes are scaled the
		// same way as inputRelPosLatestDown, so the two points are comparable.
		Vector2 pos = GetInputPos();
		pos.x = RelScreenX(pos.x);
		pos.y = RelScreenX(pos.y);
		if ((pos - inputRelPosLatestDown).magnitude < 0.02f) return true;
		return false;
	}	

	public float InputMoveXLastFrame()
	{
		// Horizontal pointer movement in pixels since the previous call. On the press frame the
		// old value is set to the current one, so the first delta is 0. With no input both values
		// stay put and the delta is 0 from the second call on. Update calls it once per frame
		// while dragging, which makes the result a per-frame delta.
		float result = 0;
		if (GameManager.isPC)
		{
			if (Input.GetMouseButton(0)) 
			{
				inputPosX = Input.mousePosition.x;
				if (Input.GetMouseButtonDown(0)) inputPosXOld = inputPosX;
			}
		}
		else
		{
			if (Input.touchCount > 0) 
			{
				inputPosX = Input.touches[0].position.x;
				if (Input.touches[0].phase == TouchPhase.Began) inputPosXOld = inputPosX;
			}
		}
		result = inputPosX - inputPosXOld;
		inputPosXOld = inputPosX;
		return result;
	}
	
	// TEXTS
	public void SetZombieFont(bool flag)
	{
		// Stores the flag in settings and swaps sTextsStyle. GetFontSize and DrawText read the
		// same flag, so sizes and layout follow the style change at once.
		GameManager.settings.bZombieFont = flag;
		if (GameManager.settings.bZombieFont)
			sTextsStyle = textsStyleZombie;
		else
			sTextsStyle = textsStyleNormal;
	}

	public static float GetFontSize(eFontSize fSize, bool bDefault)
	{
		// Maps a size key to a fraction of screen height, from VerySmall 0.04 to VeryBig 0.20.
		// With the zombie font off and bDefault false, the value is scaled by resizeFont. Callers
		// pass true for line steps and offsets that should not shrink with the font.
		float fontSize = 0;
		switch (fSize)
		{
		case eFontSize.VerySmall:
			fontSize = 0.04f;
			break;
		case eFontSize.Small:
			fontSize = 0.06f;
			break;
		case eFontSize.Normal:
			fontSize = 0.08f;
			break;
		case eFontSize.Big:
			fontSize = 0.12f;
			break;
		case eFontSize.VeryBig:
			fontSize = 0.20f;
			break;
		}
		if (!GameManager.settings.bZombieFont && !bDefault) fontSize *= resizeFont;
		return fontSize;
	}

	public static float GetFontSize(eFontSize fSize)
	{
		// Scaled size; most text drawing uses this overload.
		return GetFontSize(fSize, false);
	}

	public static void DrawText(Vector2 pos, string str, Texture tex, float sizeY, TextAnchor anchor, Color color)
	{
		// Convenience overload that always draws the shadow.
		DrawText(pos, str, tex, sizeY, anchor, color, true);
	}

	public static void DrawText(Vector2 pos, string str, Texture tex, float sizeY, TextAnchor anchor, Color color, bool bBackground)
	{
		// Draws one line of text, optionally with an icon on its left, anchored at pos in relative
		// units. With an icon, the rect is widened to the full screen width so the label is not
		// clipped. Without the zombie font the rect height is divided by resizeFont; the font
		// pixel size is taken from sizeY and is not affected.
		float sizeDiffFont;

		// Position
		Rect rect = new Rect(pos.x, pos.y, 0, sizeY);
		if (tex != null)
		{
			rect.width = 1;
			if (!GameManager.settings.bZombieFont) rect.height /= resizeFont;
		}

		// Style
		sTextsStyle.fontSize = (int)AbsScreenY(sizeY);
		sTextsStyle.alignment = anchor;
		sTextsStyle.wordWrap = false;
		if (tex != null)
		{
			sTextsStyle.imagePosition = ImagePosition.ImageLeft;
		}
		else
		{
			sTextsStyle.imagePosition = ImagePosition.TextOnly;
		}

		// Content
		GUIContent content = new GUIContent(str, tex);
		
		// Background
		rect = AbsScreenCoord(rect);
		// The shadow is the same text in textColorBackground with the caller's alpha, drawn before
		// the main text. It is offset down and right by font pixels / 40, clamped to 1..3, so a 57
		// px font gets 1.425 px.
		if (bBackground)
		{
			sizeDiffFont = Mathf.Clamp(sTextsStyle.fontSize / 40f, 1, 3);
			Vector2 backgroundOffset = new Vector2(sizeDiffFont, sizeDiffFont);
			// The shadow is drawn as text only, so when an icon is present its x is pushed past
			// where the icon sits: the icon width (the rect height) plus 2 for left alignment,
			// half of that for centred, and nothing for right alignment.
			if (content.image)
			{
				int size = (int)rect.height;
				switch (anchor)
				{
				case TextAnchor.UpperLeft:
				case TextAnchor.MiddleLeft:
				case TextAnchor.LowerLeft:
					backgroundOffset.x += size + 2;
					break;
				case TextAnchor.UpperCenter:
				case TextAnchor.MiddleCenter:
				case TextAnchor.LowerCenter:
					backgroundOffset.x += (size / 2) + 2;
					break;
				case TextAnchor.UpperRight:
				case TextAnchor.MiddleRight:
				case TextAnchor.LowerRight:
					break;
				}
			}
			sTextsStyle.normal.textColor = new Color(textColorBackground.r, textColorBackground.g, textColorBackground.b, color.a);
			GUI.Label(new Rect(rect.x + backgroundOffset.x, rect.y + backgroundOffset.y, rect.width, rect.height), content.text, sTextsStyle);
		}
		
		// Draw
		sTextsStyle.normal.textColor = color;
		GUI.Label(rect, content, sTextsStyle);
	}

	/// <summary>
	/// Draws word-wrapped text inside a relative rect; DrawDialog uses it for message bodies. The
	/// shadow offset is a fixed 2 px.
	/// </summary>
	public static void DrawTextRect(Rect rect, string str, float sizeY, TextAnchor anchor, Color color, bool bBackground)
	{
		// Style
		sTextsStyle.fontSize = (int)AbsScreenY(sizeY);
		sTextsStyle.alignment = anchor;
		sTextsStyle.wordWrap = true;

		rect = AbsScreenCoord(rect);
		
		// Background
		if (bBackground)
		{
			Vector2 backgroundOffset = new Vector2(2, 2);
			sTextsStyle.normal.textColor = new Color(textColorBackground.r, textColorBackground.g, textColorBackground.b, color.a);
			GUI.Label(new Rect(rect.x + backgroundOffset.x, rect.y + backgroundOffset.y, rect.width, rect.height), str, sTextsStyle);
		}

		// Draw
		sTextsStyle.normal.textColor = color;
		GUI.Label(rect, str, sTextsStyle);
	}
	
	// Initialization
	public virtual void Start()
	{
		// Instance
		screenBackgroundGObj = Instantiate(screenBackgroundMasterGObj) as GameObject;

		// Vars
		darkTex = new Texture2D(1, 1);
		// Black at 60% alpha. Apply uploads the pixel so DrawDialog can stretch it.
		darkTex.SetPixel(0, 0, new Color (0, 0, 0, 0.6f));
		darkTex.Apply();

		currentTip = 0;

		// First-run path: on the main menu, while the first-time lock is set and debug info is
		// off, the first-time screen replaces the Inspector choice. Otherwise the static
		// currentScreen still holds the screen shown before this scene loaded, and it becomes
		// previousScreen so Back returns there.
		if (GameManager.OnMainMenu() && GameManager.bLockMainMenuFirstTime && !GameManager.settings.debugInfo)
		{
			initialScreen = eMenuScreen.FirstTime;
			GA.API.Design.NewEvent("Game:LoadFirstTime");
		}
		else
		{
			previousScreen = currentScreen;
		}
		// current and next are equal, so no change is pending at start.
		currentScreen = initialScreen;
		nextScreen = currentScreen;
		timeChangeScreen = 0.0f;
		// Half of this, 0.25 s, is each fade; the screen swaps after the first half.
		maxTimeChangeScreen = 0.5f;
		frameScreen = 0;
		bScreenChangedLastFrame = false;
		currentHelpScreen = eHelpScreen.Controls;
		
		// Clears any dialog left in the static field from the previous scene.
		dialog.Reset();
		
		sGameGUISkin = gameGUISkin;
		sTextureMisc = textureMisc;
		// Applies the saved font choice so sTextsStyle is set before the first OnGUI.
		SetZombieFont(GameManager.settings.bZombieFont);
	
		textColorNormal		= new Color32(137, 0, 0, 255);
		textColorNormalDark	= new Color32(57, 0, 0, 255);
		textColorBackground	= new Color32(27, 0, 0, 255);
		textColorActive		= new Color32(255, 255, 255, 255);
		textColorGems		= new Color32(255, 175, 0, 255);
		textColorGreen		= new Color32(29, 100, 4, 255);
		textColorBlue		= new Color32(55, 95, 255, 255);
		
		normalButtonSize.x = 0.08f;
		// On 1280x720 the button is 0.08 * 1280 = 102.4 px wide and 0.08 * 1.778 * 720 = 102.4 px
		// high.
		normalButtonSize.y = normalButtonSize.x * ScreenRatio();
		smallButtonSize = normalButtonSize * 0.5f;
		bigButtonSize = normalButtonSize * 1.5f;

		// Twelve spell windows spaced 0.35 apart, shrinking to 0.6 of full size at the screen
		// edges.
		spellsWS.num = 12;
		spellsWS.sel = 0;
		spellsWS.rect = new Rect(0.5f, 0.5f, 0.5f, 0.9f);
		spellsWS.maxDistX = 0.35f;
		spellsWS.minRelSize = 0.6f;
		
		// Ten store windows with the same spacing and scaling.
		storeSelWS.num = 10;
		storeSelWS.sel = 0;
		storeSelWS.rect = new Rect(0.5f, 0.5f, 0.5f, 0.9f);
		storeSelWS.maxDistX = 0.35f;
		storeSelWS.minRelSize = 0.6f;
		
		// INPUTS
		inputRelPosLatestDown = new Vector2 (0, 0);
		// Scroll and input state start at rest; maxScrollX is set per screen in InitCurrentScreen.
		inputPosX = 0;
		inputPosXOld = inputPosX;
		inputMoveXLastFrame = 0;
		scrollX = 0;
		newScrollX = scrollX;
		maxScrollX = 0;
		payWithMoney = false;
		bInputOnGUI = false;

		// sceneNameToLoad starts as null on the main menu and as the current scene's name
		// elsewhere; the BackToMenu and ReplayScene dialogs overwrite it before going to Loading.
		if (GameManager.OnMainMenu())
			sceneNameToLoad = null;
		else
			sceneNameToLoad = GameManager.GetCurrentSceneLoadName();

		// nTutorialTip restarts at the first of TutorialTips' six tips; values of 6 or more show
		// none.
		nTutorialTip = 0;
		nRule = 0;
		nTip = 0;
	}
	
	// 
	public virtual void InitCurrentScreen()
	{
		// Runs once right after each screen swap. Carousel screens place scrollX on their selected
		// window and set the clamp; for 12 spells maxScrollX is 11 * 0.35 = 3.85. Help and Loading
		// inside a Sandbox scene pause the game, show the backdrop and hide the game GUI.
		switch (currentScreen)
		{
		case eMenuScreen.Spells:
			DarkBackground();
			// Setting both values puts the carousel on the window with no easing animation.
			scrollX = spellsWS.sel * spellsWS.maxDistX;
			newScrollX = scrollX;
			maxScrollX = (spellsWS.num - 1) * spellsWS.maxDistX;
			GA.API.Design.NewEvent("Game:EnterSpells");
			break;
		case eMenuScreen.Store:
			// The Store opens at window 0 when entered from Main and at window 3 from any other
			// screen.
			DarkBackground();
			// Select spells or gold automatically
			if (previousScreen == eMenuScreen.Main)
				storeSelWS.sel = 0;
			else
				storeSelWS.sel = 3;
			scrollX = storeSelWS.sel * storeSelWS.maxDistX;
			newScrollX = scrollX;
			maxScrollX = (storeSelWS.num - 1) * storeSelWS.maxDistX;
			GA.API.Design.NewEvent("Game:EnterStore");
			break;
		case eMenuScreen.Settings:
			LightBackground();
			GA.API.Design.NewEvent("Game:EnterSettings");
			break;
		case eMenuScreen.GameHelp:
			LightBackground();
			if (!GameManager.OnMainMenu() && GameManager.sceneData.scene == SceneData.eScene.Sandbox)
			{
				GameManager.PauseGame();
				UnhideBackground();
				GUIManager.HideGUI();
			}
			GA.API.Design.NewEvent("Game:EnterHelp");
			break;
		case eMenuScreen.Loading:
			LightBackground();
			// A value from 0 to 19, read by MenuScreenLoading to choose its text.
			currentTip = Random.Range(0, 20);
			if (!GameManager.OnMainMenu() && GameManager.sceneData.scene == SceneData.eScene.Sandbox)
			{
				GameManager.PauseGame();
				UnhideBackground();
				GUIManager.HideGUI();
			}
			break;
		case eMenuScreen.FirstTime:
			break;
		}
		// Marks the frame so IsScreenChangedLastFrame stays true for the rest of it.
		frameScreen = Time.frameCount;
		bScreenChangedLastFrame = true;
	}
	
	/// <summary>
	/// Hide and Unhide switch the backdrop object off and on.
	/// </summary>
	public void HideBackground()
	{
		screenBackgroundGObj.SetActive(false);
	}
	public void UnhideBackground()
	{
		screenBackgroundGObj.SetActive(true);
	}	
	public void LightBackground()
	{
		// Lighter grey tint than DarkBackground; both use half alpha.
		screenBackgroundGObj.guiTexture.color = new Color32(128, 128, 128, 128);
	}
	public void DarkBackground()
	{
		screenBackgroundGObj.guiTexture.color = new Color32(64, 64, 64, 128);
	}

	// Changing the current menu screen
	public static bool IsScreenChangedLastFrame()
	{
		// True only during the frame in which InitCurrentScreen ran, until Update sees a new
		// frame.
		return bScreenChangedLastFrame;
	}
	public static bool ChangeCurrentScreen(eMenuScreen newScreen)
	{
		// Default change: fade out and play the forward sound.
		return ChangeCurrentScreen(newScreen, true, false);
	}
	public static bool ChangeCurrentScreen(eMenuScreen newScreen, bool bFadeOut, bool bSoundBack)
	{
		// Returns false and does nothing when the target is already pending or another change is
		// still in flight. Otherwise it stores the target and start time. With a fade it starts
		// the 0.25 s fade to black; without one it moves the start time forward by 0.25 s instead.
		// A sound plays only with a fade and never when entering Game: the load sound for Loading,
		// otherwise the back or forward sound chosen by bSoundBack.
		if (nextScreen == newScreen || nextScreen != currentScreen)
			return false;

		nextScreen = newScreen;
		timeChangeScreen = GameManager.GetRealtimeTime();
		if (bFadeOut)
		{
			CameraFade.StartAlphaFade(Color.black, false, maxTimeChangeScreen / 2);
		}
		else
		{
			timeChangeScreen += maxTimeChangeScreen / 2;
		}

		if (bFadeOut && newScreen != eMenuScreen.Game)
		{
			if (newScreen == eMenuScreen.Loading)
			{
				SFXManager.PutSound(SFXManager.eSFX.UI_Load_Scene, SFXManager.cameraAS);
			}
			else if (bSoundBack)
			{
				SFXManager.PutSound(SFXManager.eSFX.UI_Back_To_Screen, SFXManager.cameraAS);
			}
			else
			{
				SFXManager.PutSound(SFXManager.eSFX.UI_Move_To_Screen, SFXManager.cameraAS);
			}
		}
		return true;
	}

	/// <summary>
	/// Called by Update each frame while currentScreen differs from nextScreen. Once more than half
	/// the duration has passed, it swaps the screens, initialises the new one and starts the 0.25 s
	/// fade back in. After the swap the two are equal, so this body runs once per change.
	/// </summary>
	private void UpdateChangeScreen()
	{
		// The screen has changed in the middle of the fade
		if (GameManager.RealtimePassed(timeChangeScreen) > maxTimeChangeScreen / 2)
		{
			previousScreen = currentScreen;
			currentScreen = nextScreen;
			InitCurrentScreen();
			CameraFade.StartAlphaFade(Color.black, true, maxTimeChangeScreen / 2);
		}
	}
	
	// 
	public bool AnyActiveDialog()
	{
		// Any dialog other than None counts as active.
		return (dialog.current != eDialog.None);
	}
	
	// REUSABLE ZONES

	public void ScreenTitle(LanguageManager.eStrings idString)
	{
		// Very big dark title centred near the top of the screen, at y 0.9.
		MenuManager.DrawText(new Vector2(0.5f, 0.9f), LanguageManager.GetString(idString), null, MenuManager.GetFontSize(eFontSize.VeryBig), TextAnchor.MiddleCenter, textColorNormalDark, true);
	}
	
	public bool GUIButton(Rect rect, GUIStyle style)
	{
		// Button with no caption.
		return GUIButton(rect, style, null);
	}

	public bool GUIButton(Rect rect, GUIStyle style, string str)
	{
		// str is a caption drawn just below the button's bottom edge. Buttons narrower than
		// bigButtonSize get a very small caption; wider ones get a normal caption.
		if (str != null)
		{
			if (rect.width < bigButtonSize.x)
				DrawText(new Vector2(rect.x, rect.y - rect.height / 2 - GetFontSize(eFontSize.VerySmall, true)*0.6f), str, null, GetFontSize(eFontSize.VerySmall), TextAnchor.UpperCenter, textColorActive, true);
			else
				DrawText(new Vector2(rect.x, rect.y - rect.height / 2 - GetFontSize(eFontSize.Normal, true)*0.5f), str, null, GetFontSize(eFontSize.Normal), TextAnchor.UpperCenter, textColorActive, true);
		}

		// FIX OLD HTC ONEX BUG: 1st inputed frame of beeing inside button, on Dialog is a click the wrong button
		if (AnyActiveDialog())
		{
			GUI.DrawTexture(AbsScreenCoord(rect), style.normal.background);
		}
		else
		{
			// Marks the pointer as over a control so Update does not scroll with this press.
			// GUI.Button gets an empty label because any caption is drawn separately. Returns true
			// only in the frame of the click, after playing the button sound.
			if (AnyInputInsideRect(AbsInputCoord(rect)))
				bInputOnGUI = true;
			if (GUI.Button(AbsScreenCoord(rect), string.Empty, style))
			{
				SFXManager.PutSound(SFXManager.eSFX.UI_Button, SFXManager.cameraAS);
				return true;
			}
		}
		return false;
	}
	
	/// <summary>
	/// Draws the bottom-left back button and changes to newScreen when it is clicked, or when
	/// Escape is pressed with no dialog open. The Escape flag is cleared so later readers this
	/// frame see it as consumed. Leaving the help screen clears the first-time lock that Start
	/// checks. FirstTime is never used as a back target; Main is used instead. Returns true in the
	/// frame it acts.
	/// </summary>
	public bool BackButton(eMenuScreen newScreen)
	{
		// Draw
		Rect rectButton = new Rect(0.08f, 0.12f, normalButtonSize.x, normalButtonSize.y);	
		GUIStyle styleButton = GUI.skin.GetStyle("Button_Back");
		if (GUIButton(rectButton, styleButton, null) || (GameManager.bInputEscapePressed && !AnyActiveDialog()))
		{
			// Intro game tutorial completed
			if (currentScreen == eMenuScreen.GameHelp)
				GameManager.bLockMainMenuFirstTime = false;
			GameManager.bInputEscapePressed = false;
			// Can't move to first time screen
			if (newScreen == eMenuScreen.FirstTime)
				newScreen = eMenuScreen.Main;
			// Change to new screen
			ChangeCurrentScreen(newScreen, true, true);
			return true;
		}
		return false;
	}
	
	// WINDOWS DISPLAY
	private void WindowSpell(int id, Rect windowRect, bool bRelSize, bool bDarken, bool bTexts, bool bAlphaTexts)
	{
		// Draws one spell window of the carousel. windowRect is the full-size rect shifted by the
		// scroll offset. It is called for every window in each OnGUI. Only the selected window (id
		// == spellsWS.sel) gets a clickable unlock button and a store product lookup. Only when
		// that window is exactly centred does it draw its texts and payment choice.
		Rect rect;
		float sizeRel = 1;

		// Size
		if (bRelSize)
		{
			// Scale falls linearly with the distance of the window centre from mid-screen. x 0.5
			// gives 1, and x 0.85 gives 1 - 0.4 * 0.7 = 0.72. x is clamped to 0..1, so the
			// smallest scale is 0.6.
			float distX = Mathf.Abs(Mathf.Clamp(windowRect.x, 0, 1) - 0.5f);
			sizeRel = 1 - ((1 - spellsWS.minRelSize) * (distX * 2));
		}
		// After scaling, windows whose left edge is past the right side of the screen are skipped;
		// windows off the left side are still drawn.
		windowRect.width *= sizeRel;
		windowRect.height *= sizeRel;
		
		// Skip
		if (windowRect.x - (windowRect.width/2) > 1)
			return;

		// Vars
		bool bMyunlockedSpell = PlayerManager.GetStats().GetUnlockedSpell(id);
		PlayerManager.sSpellData spell = PlayerManager.spellData[id];
		bool bEnoughGems = PlayerManager.GetStats().GetGems() >= spell.priceGems;

		string productID = null;
		// For the selected locked spell, too few gems forces money payment, and the product id is
		// looked up once the store query is ready. In every other case productID stays null.
		if (id == spellsWS.sel && !bMyunlockedSpell)
		{
			if (!bEnoughGems) payWithMoney = true;
			if (IABPluginManager.IsQueryReady())
			{
				productID = IABPluginManager.GetProductID((IABPluginManager.eProducts)(maxProducts + id - 1));
			}
		}
		
		// Color
		if (bDarken)
		{
			// Brightness falls off faster than size. minRelSize = 1 - 0.4 / 3 ≈ 0.867, so a window
			// at scale 0.72 gives (0.72 - 0.867) / 0.133 ≈ -1.1, then -1.1 * 0.3 + 0.7 ≈ 0.37
			// after clamping to 0..1. The centred window stays at 1. The tint lasts until
			// GUI.color is reset at the end.
			float minRelSize = 1 - ((1 - spellsWS.minRelSize) / 3);
			float auxColor = (sizeRel - minRelSize) / (1 - minRelSize);
			float minColor = 0.7f;
			auxColor = auxColor * (1 - minColor) + minColor;
			auxColor = Mathf.Clamp01(auxColor);
			GUI.color = new Color(auxColor, auxColor, auxColor, 1);
		}
		
		// Background
		GUI.DrawTexture(AbsScreenCoord(windowRect), textureMisc[(int)eTextureMisc.Window]);
		// A tap on a non-selected window scrolls to it only when all of these hold: it was
		// released inside that window, it started near the same point, no dialog is open, and it
		// lies more than 0.48 of the full width (0.24) from screen centre. Taps that land where
		// the centred window overlaps a neighbour therefore do not jump.
		if (id != spellsWS.sel && !AnyActiveDialog() && CheckInputUpRect(AbsInputCoord(windowRect)) && LatestInputNear())
			if (Mathf.Abs(0.5f - RelScreenX(GetInputPos().x)) > windowRect.width*0.48f / sizeRel)
			{
				SetNewScrollX(id * spellsWS.maxDistX);
			}
		
		// Image
		Rect imageRect = new Rect(windowRect.x, windowRect.y + windowRect.height * 0.055f, windowRect.width * 0.5f, windowRect.width * 0.5f * ScreenRatio());
		// Icon height is its width times the screen ratio, so it is square in pixels. The texture
		// index is IconSpellForce plus the spell id.
		GUI.DrawTexture(AbsScreenCoord(imageRect), textureMisc[(int)eTextureMisc.IconSpellForce + id]);

		// Button
		if (!bMyunlockedSpell)
		{
			// Locked spells show an unlock button over the icon, scaled with the window. Only the
			// selected window's button reacts; the others are drawn as plain textures.
			Vector2 unlockBtnSize = bigButtonSize * sizeRel;
			rect = new Rect(imageRect.x, imageRect.y, unlockBtnSize.x, unlockBtnSize.y);
			GUIStyle styleButton = GUI.skin.GetStyle("Button_Unlock");
			if (id == spellsWS.sel)
			{
				if (GUIButton(rect, styleButton, null))
				{
					// Money payment starts a store purchase of productID. Gem payment opens
					// UnlockWithGems with the price and spell id, and DialogManager deducts the
					// gems on confirmation. If gems are short, NotEnoughGems opens instead.
					if (payWithMoney)
					{
						GoogleIAB.purchaseProduct(productID, GameManager.sSecretKey);
						GA.API.Design.NewEvent("Game:PressPurchaseGoogleIAB");
					}
					else
					{
						if (bEnoughGems)
						{
							SetCurrentDialog(MenuManager.eDialog.UnlockWithGems, spell.priceGems, id);
						}
						else
						{
							SetCurrentDialog(eDialog.NotEnoughGems, 0, 0);
						}
					}
				}
			}
			else
			{
				GUI.DrawTexture(AbsScreenCoord(rect), styleButton.normal.background);
			}
		}
		
		// Texts
		if (bTexts && Mathf.Abs(1 - sizeRel) < 0.0001f)
		{
			// Texts appear only when the window is at full scale, that is, scrolled to centre
			// within 0.0001. They are laid out from spellsWS.rect rather than the scrolled rect.
			sizeRel = 1;

			// Title
			windowRect = spellsWS.rect;
			Vector2 pos = new Vector2(windowRect.x, windowRect.y + windowRect.height / 2 - 0.11f);
			// Spell names and descriptions are consecutive string ids starting at Force and
			// ForceDesc, offset by the spell id.
			MenuManager.DrawText(pos, LanguageManager.GetString((LanguageManager.eStrings)(LanguageManager.eStrings.Force + id)), null, GetFontSize(eFontSize.Normal), TextAnchor.MiddleCenter, textColorNormal, true);
			pos.y -= GetFontSize(eFontSize.Small, true);

			// Upgrade Cost
			string str = LanguageManager.GetString(LanguageManager.eStrings.SpellLevelI + spell.level - 1) + "  >>";
			// The level label and the force cost are drawn as a pair. Each is shifted by half the
			// other's measured width, so together they straddle pos. The level string id is
			// SpellLevelI + level - 1, so level 1 maps to SpellLevelI itself.
			string str2 = spell.forceCost.ToString("N0", LanguageManager.GetCurrentCultureInfo());

			GUIContent content; 
			content = new GUIContent(str);
			sTextsStyle.fontSize = (int)AbsScreenY(GetFontSize(eFontSize.Small));
			// Widths are measured at the same pixel size DrawText will set, then converted to
			// relative units. The cost part also gets one unscaled small-font height, converted to
			// width, for its icon.
			float strSizeX = RelScreenX(sTextsStyle.CalcSize(content).x);
			content = new GUIContent(str2);
			float str2SizeX = RelScreenX(sTextsStyle.CalcSize(content).x) + GetFontSize(eFontSize.Small, true) / ScreenRatio();

			MenuManager.DrawText(pos - new Vector2(str2SizeX/2, 0), str, null, GetFontSize(eFontSize.Small), TextAnchor.MiddleCenter, textColorActive, true);
			MenuManager.DrawText(pos + new Vector2(strSizeX/2, 0), str2, textureMisc[(int)eTextureMisc.IconPotionForce], GetFontSize(eFontSize.Small), TextAnchor.MiddleCenter, textColorActive, true);

			// Payment Method
			pos = new Vector2(windowRect.x, windowRect.y - windowRect.height * 0.2f);
			if (!bMyunlockedSpell)
			{
				// Buy from Any Store
				str = "<< " + LanguageManager.GetString(LanguageManager.eStrings.Select) + " >>";
				content = new GUIContent(str);
				sTextsStyle.fontSize = (int)AbsScreenY(GetFontSize(eFontSize.Small));
				// The gems and money boxes sit left and right of the centred Select label. Each is
				// half of (0.875 of the window width minus the label width) wide, so both fit
				// inside the window.
				float buyStrSizeX = RelScreenX(sTextsStyle.CalcSize(content).x) + 0.02f;
				MenuManager.DrawText(pos, str, null, GetFontSize(eFontSize.Small), TextAnchor.MiddleCenter, textColorNormal, true);
				Vector2 checkBoxSize = new Vector2((windowRect.width * 0.875f - buyStrSizeX) / 2, GetFontSize(eFontSize.Small, true) * 1.6f);

				// Payment Option: Gems
				Vector2 checkBoxPos = new Vector2(pos.x - (buyStrSizeX + checkBoxSize.x) / 2, pos.y + GetFontSize(eFontSize.Small, true)*0.05f);
				rect = new Rect(checkBoxPos.x, checkBoxPos.y, checkBoxSize.x, checkBoxSize.y);
				if (AnyInputInsideRect(AbsInputCoord(rect)))
					bInputOnGUI = true;
				// GUI.Toggle returns the box's new state. Clicking the unticked gems box switches
				// to gems only when there are enough; otherwise NotEnoughGems opens. Clicks are
				// ignored while a dialog is up.
				bool newEmb = GUI.Toggle(AbsScreenCoord(rect), !payWithMoney, string.Empty, GUI.skin.GetStyle("SelectBox"));
				if (newEmb && payWithMoney && !AnyActiveDialog())
				{
					if (bEnoughGems)
					{
						payWithMoney = false;
						SFXManager.PutSound(SFXManager.eSFX.UI_Toggle_Button_On, SFXManager.cameraAS);
					}
					else
					{
						SetCurrentDialog(eDialog.NotEnoughGems, 0, 0);
					}
				}
				MenuManager.DrawText(new Vector2(checkBoxPos.x - GetFontSize(eFontSize.Small, true)*0.15f, pos.y), spell.priceGems.ToString("N0", LanguageManager.GetCurrentCultureInfo()), textureMisc[(int)eTextureMisc.IconGem], GetFontSize(eFontSize.Small), TextAnchor.MiddleCenter, textColorGems, true);

				// Payment Option: Dollars
				checkBoxPos = new Vector2(pos.x + (buyStrSizeX + checkBoxSize.x) / 2, pos.y + GetFontSize(eFontSize.Small, true)*0.05f);
				rect = new Rect(checkBoxPos.x, checkBoxPos.y, checkBoxSize.x, checkBoxSize.y);
				if (AnyInputInsideRect(AbsInputCoord(rect)))
					bInputOnGUI = true;
				// Clicking the unticked money box switches payment to money; no gem check is
				// needed.
				newEmb = GUI.Toggle(AbsScreenCoord(rect), payWithMoney, string.Empty, GUI.skin.GetStyle("SelectBox"));
				if (newEmb && !payWithMoney && !AnyActiveDialog())
				{
					payWithMoney = true;
					SFXManager.PutSound(SFXManager.eSFX.UI_Toggle_Button_On, SFXManager.cameraAS);
				}
				str = null;
				// The price text stays null until the store query is ready, so nothing is drawn
				// beside the box before then.
				if (IABPluginManager.IsQueryReady())
				{
					str = IABPluginManager.GetPriceFromProductID(productID);
				}
				MenuManager.DrawText(new Vector2(checkBoxPos.x, pos.y), str, null, GetFontSize(eFontSize.Small), TextAnchor.MiddleCenter, textColorActive, true);
				
				// The description moves down one line and a fifth only when the payment row was
				// drawn.
				pos.y -= GetFontSize(eFontSize.Small, true)*1.2f;
			}
			
			// Description
			string strLine = string.Format(LanguageManager.GetString((LanguageManager.eStrings)(LanguageManager.eStrings.ForceDesc + id)), spell.maxtime);
			// The description template receives the spell's maxtime as its argument.
			MenuManager.DrawText(pos, strLine, null, GetFontSize(eFontSize.VerySmall), TextAnchor.UpperCenter, textColorActive, true);
		}
		
		// Resets the tint from the darken step so later GUI drawing is not dimmed.
		GUI.color = Color.white;
	}
	/// <summary>
	/// Draws the Spells screen in each OnGUI. The selection is round(scrollX / 0.35) clamped to
	/// 0..11, so scrollX 1.2 selects window 3. It then draws all windows, the gem total, the
	/// free-gems button and the back button.
	/// </summary>
	public void MenuScreenSpells()
	{
		// Vars
		int auxSel = Mathf.RoundToInt(scrollX / spellsWS.maxDistX);
		auxSel = Mathf.Clamp(auxSel, 0, spellsWS.num-1);
		spellsWS.sel = auxSel;
		
		// Back to central Spell
		if (!AnyInput() && Mathf.Abs(scrollX - newScrollX) < 0.01f)
		{
			// Once easing has reached its target and nothing is pressed, the target moves to the
			// selected window's centre. A drag that ended between windows therefore settles on the
			// nearest one.
			SetNewScrollX(spellsWS.sel * spellsWS.maxDistX);
		}
		
		// All the windows
		for (int i = 0; i < spellsWS.num; i++)
		{
			// Non-selected windows are drawn first and the selected one last, so the selected
			// window is painted on top.
			if (i != spellsWS.sel)
				WindowSpell(i, new Rect(spellsWS.rect.x + i * spellsWS.maxDistX - scrollX, spellsWS.rect.y, spellsWS.rect.width, spellsWS.rect.height), true, true, false, false);
		}
		WindowSpell(spellsWS.sel, new Rect(spellsWS.rect.x + spellsWS.sel * spellsWS.maxDistX - scrollX, spellsWS.rect.y, spellsWS.rect.width, spellsWS.rect.height), true, true, true, true);
		
		// Gems quantity
		string str = PlayerManager.GetStats().GetGems().ToString("N0", LanguageManager.GetCurrentCultureInfo());
		MenuManager.DrawText(new Vector2(0.52f, 0.93f), str, textureMisc[(int)eTextureMisc.IconGem], GetFontSize(eFontSize.Normal), TextAnchor.MiddleLeft, textColorGems, true);

		// Watch free gems
		Rect rect = new Rect(0.94f, 0.91f, normalButtonSize.x, normalButtonSize.y);	
		GUIStyle style = GUI.skin.GetStyle("Button_FreeGems");
		// When offline, this opens YouAreOffline. Otherwise, on a non-PC device with the setting
		// on and an ad available, it shows HZIncentivizedAd and fetches the next one. In all other
		// cases it opens NoVideosAvailable.
		if (GUIButton(rect, style, null))
		{
			if (Application.internetReachability == NetworkReachability.NotReachable)
			{
				SetCurrentDialog(eDialog.YouAreOffline);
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
					SetCurrentDialog(eDialog.NoVideosAvailable);
				}
			}
			GA.API.Design.NewEvent("Game:PressFreeGems");
		}
		MenuManager.DrawText(new Vector2(rect.x - rect.width/1.8f, rect.y), string.Format(LanguageManager.GetString(LanguageManager.eStrings.FreeGems), nFreeGemsVideo), null, GetFontSize(eFontSize.VerySmall), TextAnchor.MiddleRight, textColorActive, true);
		
		// Back button
		// If previous screen was also store, back to Main (store not considered main screen as it's a global screen)
		eMenuScreen backScreen = previousScreen;
		// Back uses previousScreen, except after Store, where it goes to Main on the main menu or
		// PreScene inside a level.
		if (previousScreen == eMenuScreen.Store)
		{
			if (GameManager.OnMainMenu())
				backScreen = eMenuScreen.Main;
			else
				backScreen = eMenuScreen.PreScene;
		}			
		BackButton(backScreen);
	}
	
	private void WindowStoreSel(int id, Rect windowRect, bool bRelSize, bool bDarken, bool bTexts, bool bAlphaTexts)
	{
		// Store version of WindowSpell, with the same sizing, skipping, darkening and
		// tap-to-scroll rules, driven by storeSelWS. Window ids are product indices.
		Rect rect;
		float sizeRel = 1;

		// Size
		if (bRelSize)
		{
			float distX = Mathf.Abs(Mathf.Clamp(windowRect.x, 0, 1) - 0.5f);
			sizeRel = 1 - ((1 - storeSelWS.minRelSize) * (distX * 2));
		}
		windowRect.width *= sizeRel;
		windowRect.height *= sizeRel;
		
		// Skip
		if (windowRect.x - (windowRect.width/2) > 1)
			return;

		// Vars
		Texture tex;
		// The three unlock-all products reuse the unlock button texture; every other product uses
		// textureProductSel at its own index.
		if (id == (int)IABPluginManager.eProducts.UnlockAllChapters || id == (int)IABPluginManager.eProducts.UnlockAllSpells || id == (int)IABPluginManager.eProducts.UnlockAll)
			tex = GUI.skin.GetStyle("Button_Unlock").normal.background;
		else
			tex = textureProductSel[id];
		bool bProductPurchased = false;

		string productID = null;
		// Purchase state is known only for NoAds, GemsDoubler and UnlockAll, and is checked only
		// for the selected window. Other products always show a buy button.
		if (id == storeSelWS.sel)
		{
			switch (id)
			{
			case (int)IABPluginManager.eProducts.NoAds:
				bProductPurchased = GameManager.settings.bNoAds;
				break;
			case (int)IABPluginManager.eProducts.GemsDoubler:
				bProductPurchased = GameManager.settings.bGemsDoubler;
				break;
			case (int)IABPluginManager.eProducts.UnlockAll:
				bProductPurchased = GameManager.settings.bUnlockAll;
				break;
			}
			if (IABPluginManager.IsQueryReady())
			{
				productID = IABPluginManager.GetProductID((IABPluginManager.eProducts)id);
			}
		}
		
		// Color
		if (bDarken)
		{
			float minRelSize = 1 - ((1 - storeSelWS.minRelSize) / 3);
			float auxColor = (sizeRel - minRelSize) / (1 - minRelSize);
			float minColor = 0.7f;
			auxColor = auxColor * (1 - minColor) + minColor;
			auxColor = Mathf.Clamp01(auxColor);
			GUI.color = new Color(auxColor, auxColor, auxColor, 1);
		}
		
		// Background
		GUI.DrawTexture(AbsScreenCoord(windowRect), textureMisc[(int)eTextureMisc.Window]);
		if (id != storeSelWS.sel && !AnyActiveDialog() && CheckInputUpRect(AbsInputCoord(windowRect)) && LatestInputNear())
			if (Mathf.Abs(0.5f - RelScreenX(GetInputPos().x)) > windowRect.width*0.48f / sizeRel)
			{
				SetNewScrollX(id * storeSelWS.maxDistX);
			}
		
		// Image
		Rect imageRect = new Rect(windowRect.x, windowRect.y + 0.06f, windowRect.width * 0.6f, windowRect.width * 0.6f * ScreenRatio());
		GUI.DrawTexture(AbsScreenCoord(imageRect), tex);
		
		// Texts
		if (bTexts && Mathf.Abs(1 - sizeRel) < 0.0001f)
		{
			sizeRel = 1;
			
			// Title
			windowRect = storeSelWS.rect;
			Vector2 pos = new Vector2(windowRect.x, windowRect.y + windowRect.height / 2 - 0.12f);
			// Titles and descriptions are consecutive string ids starting at RemoveAds and
			// RemoveAdsDesc, offset by the product id.
			MenuManager.DrawText(pos, LanguageManager.GetString((LanguageManager.eStrings)(LanguageManager.eStrings.RemoveAds + id)), null, GetFontSize(eFontSize.Normal), TextAnchor.MiddleCenter, textColorNormal, true);

			// Payment Method
			pos = new Vector2(windowRect.x, windowRect.y - 0.23f);
			// A purchased product shows a Purchased label instead of the buy button and price.
			if (bProductPurchased)
			{
				// Product Purchased
				MenuManager.DrawText(pos, LanguageManager.GetString(LanguageManager.eStrings.Purchased), null, GetFontSize(eFontSize.Normal)*sizeRel, TextAnchor.MiddleCenter, textColorActive, true);
			}
			else
			{
				// Price Button
				rect = new Rect(pos.x - 0.024f - normalButtonSize.x*0.75f, pos.y, normalButtonSize.x, normalButtonSize.y);	
				GUIStyle style = GUI.skin.GetStyle("Button_Buy");
				// The buy button starts a store purchase of productID directly, with no
				// confirmation dialog. productID is null until the store query is ready.
				if (GUIButton(rect, style, null))
				{
					GoogleIAB.purchaseProduct(productID, GameManager.sSecretKey);
					GA.API.Design.NewEvent("Game:PressPurchaseGoogleIAB");
				}
				Vector2 byBtnSize = new Vector2(windowRect.width*0.3f, GetFontSize(eFontSize.Small, true) * 1.6f);
				Vector2 byBtnPos = new Vector2(pos.x - 0.024f + byBtnSize.x/2, pos.y + GetFontSize(eFontSize.Small, true)*0.05f);
				rect = new Rect(byBtnPos.x, byBtnPos.y, byBtnSize.x, byBtnSize.y);
				// Drawn ticked as a frame behind the price text; its return value does not change
				// any state.
				GUI.Toggle(AbsScreenCoord(rect), true, string.Empty, GUI.skin.GetStyle("SelectBox"));
				string str = null;
				if (IABPluginManager.IsQueryReady())
				{
					str = IABPluginManager.GetPriceFromProductID(productID);
				}
				MenuManager.DrawText(new Vector2(byBtnPos.x, pos.y), str, null, GetFontSize(eFontSize.Small), TextAnchor.MiddleCenter, textColorActive, true);
				pos.y -= GetFontSize(eFontSize.Small, true) * 1.2f + 0.03f;
				
				// Value
				str = string.Format(LanguageManager.GetString((LanguageManager.eStrings)(LanguageManager.eStrings.RemoveAdsDesc + id)), IABPluginManager.GetNGems((IABPluginManager.eProducts)id).ToString("N0", LanguageManager.GetCurrentCultureInfo()));
				// The description template receives the product's gem count, formatted with the
				// current culture's group separators.
				MenuManager.DrawText(pos, str, null, GetFontSize(eFontSize.VerySmall), TextAnchor.MiddleCenter, textColorActive, true);
			}
		}
		
		GUI.color = Color.white;
	}
	
	/// <summary>
	/// Same carousel flow as MenuScreenSpells, for the ten store products. With debug info on, only
	/// the back button is drawn. Back always returns to previousScreen.
	/// </summary>
	public void MenuScreenStore()
	{
		if (!GameManager.settings.debugInfo)
		{
			// Gems quantity
			string str = PlayerManager.GetStats().GetGems().ToString("N0", LanguageManager.GetCurrentCultureInfo());
			MenuManager.DrawText(new Vector2(0.52f, 0.93f), str, textureMisc[(int)eTextureMisc.IconGem], GetFontSize(eFontSize.Normal), TextAnchor.MiddleLeft, textColorGems, true);
		
			// Scroll
			int auxSel = Mathf.RoundToInt(scrollX / storeSelWS.maxDistX);
			auxSel = Mathf.Clamp(auxSel, 0, storeSelWS.num-1);
			storeSelWS.sel = auxSel;

			// Back to central selector
			if (!AnyInput() && Mathf.Abs(scrollX - newScrollX) < 0.01f)
			{
				SetNewScrollX(storeSelWS.sel * storeSelWS.maxDistX);
			}
			
			// All the windows
			for (int i = 0; i < storeSelWS.num; i++)
			{
				if (i != storeSelWS.sel)
					WindowStoreSel(i, new Rect(storeSelWS.rect.x + i * storeSelWS.maxDistX - scrollX, storeSelWS.rect.y, storeSelWS.rect.width, storeSelWS.rect.height), true, true, false, false);
			}
			WindowStoreSel(storeSelWS.sel, new Rect(storeSelWS.rect.x + storeSelWS.sel * storeSelWS.maxDistX - scrollX, storeSelWS.rect.y, storeSelWS.rect.width, storeSelWS.rect.height), true, true, true, true);
		}
		
		// Back button
		BackButton(previousScreen);
	}
	
	/// <summary>
	/// Draws the settings rows from top to bottom. pos.y steps down one unscaled normal line per
	/// row and 0.7 of a line around each separator. Every control writes straight into
	/// GameManager.settings as it changes; SaveGameData and SetSettings run only when Back is used.
	/// </summary>
	public void MenuScreenSettings()
	{
		Rect rect;
		float offsetX;
		Vector2 slidOffset;
		
		// Vars
		float mainFontSize = GetFontSize(eFontSize.Normal);
		float offsetY = GetFontSize(eFontSize.Normal, true);

		Vector2 pos = new Vector2(0.47f, 0.77f + offsetY);
		offsetX = 0.02f;
		// Slider width is 0.30 and its height is 64 px converted to relative units.
		slidOffset = new Vector2(0.30f, RelScreenY(64f));
		
		// Language		
		DrawText(new Vector2(pos.x - offsetX, pos.y), LanguageManager.GetString(LanguageManager.eStrings.Language), null, mainFontSize, TextAnchor.MiddleRight, textColorNormal, true);
		if (GUIButton(new Rect(pos.x + offsetX*2, pos.y, smallButtonSize.x, smallButtonSize.y), GUI.skin.GetStyle("Button_Back"), null))
		{
			// The arrows step the language enum by one and wrap: going below 0 selects Spanish,
			// and reaching 5 or more selects English.
			GameManager.settings.language--;
			if ((int)GameManager.settings.language < 0) GameManager.settings.language = LanguageManager.eLanguageSupported.Spanish;
		}
		if (GUIButton(new Rect(pos.x + slidOffset.x, pos.y, smallButtonSize.x, smallButtonSize.y), GUI.skin.GetStyle("Button_Play"), null))
		{
			GameManager.settings.language++;
			if ((int)GameManager.settings.language >= 5) GameManager.settings.language = LanguageManager.eLanguageSupported.English;
		}
		// The language name shown is the string id English plus the current language's index.
		DrawText(new Vector2(pos.x + offsetX + slidOffset.x/2, pos.y), LanguageManager.GetString((LanguageManager.eStrings)(LanguageManager.eStrings.English + (int)LanguageManager.GetCurrentLanguage())), null, mainFontSize, TextAnchor.MiddleCenter, textColorActive, true);
		
		// Zombie font
		pos.y -= offsetY;
		DrawText(new Vector2(pos.x - offsetX, pos.y), LanguageManager.GetString(LanguageManager.eStrings.ZombieFont), null, mainFontSize, TextAnchor.MiddleRight, textColorNormal, true);
		bool newEmb = GUI.Toggle(AbsScreenCoord(pos.x + offsetX*2, pos.y, smallButtonSize.x, smallButtonSize.y), GameManager.settings.bZombieFont, string.Empty, GUI.skin.GetStyle("CheckBox"));
		// Acts only when the toggle's result differs from the stored flag, so the change and its
		// sound happen once per click.
		if (newEmb != GameManager.settings.bZombieFont)
		{
			SetZombieFont(newEmb);
			if (newEmb)
				SFXManager.PutSound(SFXManager.eSFX.UI_Toggle_Button_On, SFXManager.cameraAS);
			else
				SFXManager.PutSound(SFXManager.eSFX.UI_Toggle_Button_Off, SFXManager.cameraAS);
		}
		
		// Separator
		pos.y -= offsetY*0.7f;
		// A width of 2 centred at 0.5 makes the separator span past both screen edges.
		rect = AbsScreenCoord(0.5f, pos.y, 2, 0.005f);
		GUI.DrawTexture(rect, textureMisc[(int)eTextureMisc.SliderMark]);
		
		// Wide Angle View
		pos.y -= offsetY*0.7f;
		DrawText(new Vector2(pos.x - offsetX, pos.y), LanguageManager.GetString(LanguageManager.eStrings.WideAngleView), null, mainFontSize, TextAnchor.MiddleRight, textColorNormal, true);
		newEmb = GUI.Toggle(AbsScreenCoord(pos.x + offsetX*2, pos.y, smallButtonSize.x, smallButtonSize.y), GameManager.settings.bWideAngleView, string.Empty, GUI.skin.GetStyle("CheckBox"));
		if (newEmb != GameManager.settings.bWideAngleView)
		{
			GameManager.SetWideAngleView(newEmb);
			if (newEmb)
				SFXManager.PutSound(SFXManager.eSFX.UI_Toggle_Button_On, SFXManager.cameraAS);
			else
				SFXManager.PutSound(SFXManager.eSFX.UI_Toggle_Button_Off, SFXManager.cameraAS);
		}

		// Quality
		pos.y -= offsetY;
		// Visual quality
		DrawText(new Vector2(pos.x - offsetX, pos.y), LanguageManager.GetString(LanguageManager.eStrings.VisualQuality), null, mainFontSize, TextAnchor.MiddleRight, textColorNormal, true);
		rect = new Rect(pos.x + offsetX + slidOffset.x/2, pos.y, slidOffset.x, slidOffset.y);
		// Tick marks at the left end, the middle and the right end of the slider, 0.41 of its
		// width either side of centre, for levels 0, 1 and 2.
		GUI.DrawTexture(AbsScreenCoord(new Rect(rect.x - rect.width*0.82f/2, rect.y, rect.width/20, rect.height/2)), textureMisc[(int)eTextureMisc.SliderMark]);
		GUI.DrawTexture(AbsScreenCoord(new Rect(rect.x, rect.y, rect.width/20, rect.height/2)), textureMisc[(int)eTextureMisc.SliderMark]);
		GUI.DrawTexture(AbsScreenCoord(new Rect(rect.x + rect.width*0.82f/2, rect.y, rect.width/20, rect.height/2)), textureMisc[(int)eTextureMisc.SliderMark]);
		// The slider runs from 0 to 2 and is rounded each frame, so it snaps to three levels. The
		// label is the string id Low plus the level.
		float newV = GUI.HorizontalSlider(AbsScreenCoord(rect), (int)GameManager.settings.visualQuality, 0, 2);
		GameManager.settings.visualQuality = (GameManager.eQuality)((int)Mathf.Round(newV));
		DrawText(new Vector2(pos.x + offsetX * 2 + slidOffset.x, pos.y), LanguageManager.GetString((LanguageManager.eStrings)(LanguageManager.eStrings.Low + (int)GameManager.settings.visualQuality)), null, mainFontSize, TextAnchor.MiddleLeft, textColorActive, true);
		// Physics quality
		pos.y -= offsetY;
		DrawText(new Vector2(pos.x - offsetX, pos.y), LanguageManager.GetString(LanguageManager.eStrings.PhysicsQuality), null, mainFontSize, TextAnchor.MiddleRight, textColorNormal, true);
		rect = new Rect(pos.x + offsetX + slidOffset.x/2, pos.y, slidOffset.x, slidOffset.y);
		GUI.DrawTexture(AbsScreenCoord(new Rect(rect.x - rect.width*0.82f/2, rect.y, rect.width/20, rect.height/2)), textureMisc[(int)eTextureMisc.SliderMark]);
		GUI.DrawTexture(AbsScreenCoord(new Rect(rect.x, rect.y, rect.width/20, rect.height/2)), textureMisc[(int)eTextureMisc.SliderMark]);
		GUI.DrawTexture(AbsScreenCoord(new Rect(rect.x + rect.width*0.82f/2, rect.y, rect.width/20, rect.height/2)), textureMisc[(int)eTextureMisc.SliderMark]);
		newV = GUI.HorizontalSlider(AbsScreenCoord(rect), (int)GameManager.settings.physicsQuality, 0, 2);
		GameManager.settings.physicsQuality = (GameManager.eQuality)((int)Mathf.Round(newV));
		DrawText(new Vector2(pos.x + offsetX * 2 + slidOffset.x, pos.y), LanguageManager.GetString((LanguageManager.eStrings)(LanguageManager.eStrings.Low + (int)GameManager.settings.physicsQuality)), null, mainFontSize, TextAnchor.MiddleLeft, textColorActive, true);

		// Separator
		pos.y -= offsetY*0.7f;
		rect = AbsScreenCoord(0.5f, pos.y, 2, 0.005f);
		GUI.DrawTexture(rect, textureMisc[(int)eTextureMisc.SliderMark]);
		
		// Volume
		pos.y -= offsetY*0.7f;
		// Sound volume
		DrawText(new Vector2(pos.x - offsetX, pos.y), LanguageManager.GetString(LanguageManager.eStrings.SoundVolume), null, mainFontSize, TextAnchor.MiddleRight, textColorNormal, true);
		rect = new Rect(pos.x + offsetX + slidOffset.x/2, pos.y, slidOffset.x, slidOffset.y);
		// Written to AudioListener.volume at once, so the change is heard while dragging.
		newV = GUI.HorizontalSlider(AbsScreenCoord(rect), GameManager.settings.soundVolume, 0.0f, 1.0f);
		GameManager.settings.soundVolume = newV;
		AudioListener.volume = GameManager.settings.soundVolume;
		Vector2 percentPos = new Vector2(pos.x + offsetX * 2 + slidOffset.x, pos.y);
		// The percent label truncates, so 0.756 shows 75%.
		int percent = (int)(newV * 100);
		DrawText(percentPos, percent + "%", null, mainFontSize, TextAnchor.MiddleLeft, textColorActive, true);
		// Ambient sound
		pos.y -= offsetY;
		DrawText(new Vector2(pos.x - offsetX, pos.y), LanguageManager.GetString(LanguageManager.eStrings.AmbientSound), null, mainFontSize, TextAnchor.MiddleRight, textColorNormal, true);
		newEmb = GUI.Toggle(AbsScreenCoord(pos.x + offsetX*2, pos.y, smallButtonSize.x, smallButtonSize.y), GameManager.settings.bAmbientSound, string.Empty, GUI.skin.GetStyle("CheckBox"));
		if (newEmb != GameManager.settings.bAmbientSound)
		{
			// Inside a level the ambient sound is muted or unmuted at once; on the main menu only
			// the flag changes.
			GameManager.settings.bAmbientSound = newEmb;
			// Change the ambient sound now
			if (!GameManager.OnMainMenu())
			{
				SFXManager.MuteAmbient(!GameManager.settings.bAmbientSound);
			}
			if (newEmb)
				SFXManager.PutSound(SFXManager.eSFX.UI_Toggle_Button_On, SFXManager.cameraAS);
			else
				SFXManager.PutSound(SFXManager.eSFX.UI_Toggle_Button_Off, SFXManager.cameraAS);
		}
		// Heart and breathing
		pos.y -= offsetY;
		DrawText(new Vector2(pos.x - offsetX, pos.y), LanguageManager.GetString(LanguageManager.eStrings.HeartAndBreathing), null, mainFontSize, TextAnchor.MiddleRight, textColorNormal, true);
		newEmb = GUI.Toggle(AbsScreenCoord(pos.x + offsetX*2, pos.y, smallButtonSize.x, smallButtonSize.y), GameManager.settings.bHeartAndBreathing, string.Empty, GUI.skin.GetStyle("CheckBox"));
		if (newEmb != GameManager.settings.bHeartAndBreathing)
		{
			GameManager.settings.bHeartAndBreathing = newEmb;
			// Change the heart and breathing sound now
			if (!GameManager.OnMainMenu())
			{
				SFXManager.MuteHeartAndBreathing(!GameManager.settings.bHeartAndBreathing);
			}
			if (newEmb)
				SFXManager.PutSound(SFXManager.eSFX.UI_Toggle_Button_On, SFXManager.cameraAS);
			else
				SFXManager.PutSound(SFXManager.eSFX.UI_Toggle_Button_Off, SFXManager.cameraAS);
		}
		
		// Back button
		if (BackButton(previousScreen))
		{
			// Settings are saved and applied only on leaving the screen through Back.
			GameManager.SaveGameData();
			GameManager.SetSettings();
		}
	}
	
	/// <summary>
	/// Diagnostic page shown in place of the help screen when debug info is on. It drops the custom
	/// skin for the default one and lists device details in the left column and graphics details in
	/// a column starting at mid-screen. It then restores gameGUISkin before drawing the back
	/// button.
	/// </summary>
	public void DebugSystemInfo()
	{
		// Style
		GUI.skin = null;
		GUI.color = Color.white;

		// Vars
		float ratio = new Vector2(Screen.width, Screen.height).magnitude / new Vector2(1280, 720).magnitude;
		// Spacing scales with the screen diagonal relative to 1280x720: 1920x1080 gives a ratio of
		// 1.5 and rows 37.5 px high.
		float messageHeight = 25 * ratio;
		if (Screen.height < 600)
		{
			// Inverted text for small screens
			GUI.color = Color.black;
			messageHeight = 35 * ratio;
		}
		float halfScreen = Screen.width / 2f;
		float currYDisplay = 125 * ratio;
		float currXDisplay = 25 * ratio;
		float currYDataDevice = currYDisplay;
		float currXDataDevice = currXDisplay;
		float currYDataGraphics = currYDisplay;
		float currXDataGraphics = halfScreen + currXDataDevice;
	
		//DEVICE INFO DISPLAY
		GUI.Label( new Rect( currXDataDevice, currYDataDevice, Screen.width, messageHeight ), "DEVICE INFO:"); // show device details
		// Double steps leave a blank row between groups of entries.
		currYDataDevice += messageHeight * 2;
		GUI.Label( new Rect( currXDataDevice, currYDataDevice, Screen.width, messageHeight ), "Device Model: " + SystemInfo.deviceModel); // show device details
		currYDataDevice += messageHeight;
		GUI.Label( new Rect( currXDataDevice, currYDataDevice, Screen.width, messageHeight ), "Device Name: " + SystemInfo.deviceName); // show device details
		currYDataDevice += messageHeight;
		GUI.Label( new Rect( currXDataDevice, currYDataDevice, Screen.width, messageHeight ), "Device Type: " + SystemInfo.deviceType); // show device details
		currYDataDevice += messageHeight;
		GUI.Label( new Rect( currXDataDevice, currYDataDevice, Screen.width, messageHeight ), "Device Unique Identifier: " + SystemInfo.deviceUniqueIdentifier + " (" + SystemInfo.deviceUniqueIdentifier.Length + ")"); // show device details
		currYDataDevice += messageHeight;
		GUI.Label( new Rect( currXDataDevice, currYDataDevice, Screen.width, messageHeight ), "Key: " + GameManager.sSecretKey + " (" + GameManager.sSecretKey.Length + ")"); // show device details
		currYDataDevice += messageHeight * 2;
		GUI.Label( new Rect( currXDataDevice, currYDataDevice, Screen.width, messageHeight ), "Operating System: " + SystemInfo.operatingSystem); // show device details
		currYDataDevice += messageHeight;
		GUI.Label( new Rect( currXDataDevice, currYDataDevice, Screen.width, messageHeight ), "Processor Count: " + SystemInfo.processorCount); // show device details
		currYDataDevice += messageHeight;
		GUI.Label( new Rect( currXDataDevice, currYDataDevice, Screen.width, messageHeight ), "Processor Type: " + SystemInfo.processorType); // show device details
		currYDataDevice += messageHeight;
		GUI.Label( new Rect( currXDataDevice, currYDataDevice, Screen.width, messageHeight ), "System Memory Size: " + SystemInfo.systemMemorySize); // show device details
		currYDataDevice += messageHeight * 2;
		GUI.Label( new Rect( currXDataDevice, currYDataDevice, Screen.width, messageHeight ), "Unity Version: " + Application.unityVersion); // show device details
		currYDataDevice += messageHeight;
		GUI.Label( new Rect( currXDataDevice, currYDataDevice, Screen.width, messageHeight ), "Has Unity Pro License: " + Application.HasProLicense()); // show device details
		currYDataDevice += messageHeight * 2;
		GUI.Label( new Rect( currXDataDevice, currYDataDevice, Screen.width, messageHeight ), "Data Path: " + Application.dataPath); // show device details
		currYDataDevice += messageHeight;
		GUI.Label( new Rect( currXDataDevice, currYDataDevice, Screen.width, messageHeight ), "Persistent Data Path: " + Application.persistentDataPath); // show device details
		currYDataDevice += messageHeight;
		GUI.Label( new Rect( currXDataDevice, currYDataDevice, Screen.width, messageHeight ), "Temporary Cache Path: " + Application.temporaryCachePath); // show device details
			
		//GRAPHICS INFO DISPLAY
		GUI.Label( new Rect( currXDataGraphics, currYDataGraphics, Screen.width, messageHeight ), "GRAPHICS INFO:"); // show device details
		currYDataGraphics += messageHeight * 2;
		GUI.Label( new Rect( currXDataGraphics, currYDataGraphics, Screen.width, messageHeight ), "Graphics Device Name: " + SystemInfo.graphicsDeviceName); // show device details
		currYDataGraphics += messageHeight;
		GUI.Label( new Rect( currXDataGraphics, currYDataGraphics, Screen.width, messageHeight ), "Graphics Memory Size: " + SystemInfo.graphicsMemorySize); // show device details
		currYDataGraphics += messageHeight;
		GUI.Label( new Rect( currXDataGraphics, currYDataGraphics, Screen.width, messageHeight ), "Graphics Pixel Fillrate: " + SystemInfo.graphicsPixelFillrate); // show device details
		currYDataGraphics += messageHeight;
		GUI.Label( new Rect( currXDataGraphics, currYDataGraphics, Screen.width, messageHeight ), "Graphics Shader Level: " + SystemInfo.graphicsShaderLevel); // show device details
		currYDataGraphics += messageHeight * 2;
		GUI.Label( new Rect( currXDataGraphics, currYDataGraphics, Screen.width, messageHeight ), "Supported Render Target Count: " + SystemInfo.supportedRenderTargetCount); // show device details
		currYDataGraphics += messageHeight;
		GUI.Label( new Rect( currXDataGraphics, currYDataGraphics, Screen.width, messageHeight ), "Supports Compute Shaders: " + SystemInfo.supportsComputeShaders); // show device details
		currYDataGraphics += messageHeight;
		GUI.Label( new Rect( currXDataGraphics, currYDataGraphics, Screen.width, messageHeight ), "Supports Image Effects: " + SystemInfo.supportsImageEffects); // show device details
		currYDataGraphics += messageHeight;
		GUI.Label( new Rect( currXDataGraphics, currYDataGraphics, Screen.width, messageHeight ), "Supports Render Textures: " + SystemInfo.supportsRenderTextures); // show device details
		currYDataGraphics += messageHeight;
		GUI.Label( new Rect( currXDataGraphics, currYDataGraphics, Screen.width, messageHeight ), "Supports Shadows: " + SystemInfo.supportsShadows); // show device details
		currYDataGraphics += messageHeight;
		GUI.Label( new Rect( currXDataGraphics, currYDataGraphics, Screen.width, messageHeight ), "Supports Stencil: " + SystemInfo.supportsStencil); // show device details
		currYDataGraphics += messageHeight;
		GUI.Label( new Rect( currXDataGraphics, currYDataGraphics, Screen.width, messageHeight ), "Supports Vertex Programs: " + SystemInfo.supportsVertexPrograms); // show device details
		currYDataGraphics += messageHeight;
		
		// Style
		GUI.color = Color.white;
		GUI.skin = gameGUISkin;

		// Back button
		BackButton(previousScreen);
	}

	// TUTORIAL DISPLAY
	public static void TutorialTips()
	{
		// Return if all the tutorial tips have been shown
		if (nTutorialTip >= 6) return;
		
		// Vars
		Vector2 pos;
		Rect rect;
		// Draws tip nTutorialTip from 0 to 5 at a fixed place on the right: a label above the
		// image, and the tip title and description below it. The method is static, so it reads
		// sTextureMisc rather than the instance array.
		Vector2 imageSize = new Vector2(0.15f, 0.15f * ScreenRatio());

		// Fixed position on the right
		Vector2 imagePos = new Vector2(1f - (imageSize.x / 2) - 0.045f, 0.7f - (imageSize.y / 2));

		// Current tutorial called in this function
		int nTexture = 0;
		LanguageManager.eStrings strTitle = LanguageManager.eStrings.Wave;
		LanguageManager.eStrings strSubtitle = LanguageManager.eStrings.Wave;
		switch (nTutorialTip)
		{
		case 0:
			nTexture = (int)eTextureMisc.HelpTurnCamera;
			strTitle = LanguageManager.eStrings.Slide2Fingers;
			strSubtitle = LanguageManager.eStrings.Slide2FingersDesc;
			break;
		case 1:
			nTexture = (int)eTextureMisc.HelpHit;
			strTitle = LanguageManager.eStrings.TapZombie;
			strSubtitle = LanguageManager.eStrings.TapZombieDesc;
			break;
		case 2:
			nTexture = (int)eTextureMisc.HelpSweep;
			strTitle = LanguageManager.eStrings.Slide1Finger;
			strSubtitle = LanguageManager.eStrings.Slide1FingerDesc;
			break;
		case 3:
			nTexture = (int)eTextureMisc.HelpLifeForce;
			strTitle = LanguageManager.eStrings.TapBars;
			strSubtitle = LanguageManager.eStrings.TapBarsDesc;
			// The life and force bar image is wide: 0.35 wide and a quarter of that in pixels
			// high, shifted 0.05 left.
			imagePos.x -= 0.05f;
			imageSize = new Vector2(0.35f, 0.35f * ScreenRatio()/4);
			break;
		case 4:
			nTexture = (int)eTextureMisc.HelpDrag;
			strTitle = LanguageManager.eStrings.HoldZombie;
			strSubtitle = LanguageManager.eStrings.HoldZombieDesc;
			break;
		case 5:
			nTexture = (int)eTextureMisc.HelpTakeItem;
			strTitle = LanguageManager.eStrings.TapItem;
			strSubtitle = LanguageManager.eStrings.TapItemDesc;
			break;
		}

		// Zone
		pos = new Vector2(imagePos.x, imagePos.y + (imageSize.y * 0.7f));
		MenuManager.DrawText(pos, LanguageManager.GetString(LanguageManager.eStrings.TryThis), null, GetFontSize(eFontSize.VerySmall), TextAnchor.MiddleCenter, textColorNormal, true);

		// Image
		if (nTexture == (int)eTextureMisc.HelpHit)
			rect = AbsScreenCoord(imagePos.x, imagePos.y, imageSize.x * 1.2f, imageSize.y * 1.2f);
		else
			rect = AbsScreenCoord(imagePos.x, imagePos.y, imageSize.x, imageSize.y);
		// The hit image is drawn 1.2 times the size of the others.
		GUI.DrawTexture(rect, sTextureMisc[nTexture]);

		// Zone
		pos = new Vector2(imagePos.x, imagePos.y - (imageSize.y * 0.7f));
		MenuManager.DrawText(pos, LanguageManager.GetString(strTitle), null, GetFontSize(eFontSize.VerySmall), TextAnchor.MiddleCenter, textColorNormal, true);
		pos.y -= GetFontSize(eFontSize.VerySmall, true);
		MenuManager.DrawText(pos, LanguageManager.GetString(strSubtitle), null, GetFontSize(eFontSize.VerySmall), TextAnchor.MiddleCenter, textColorActive, true);
	}
	
	// OTHER SCREENS

	private void RenderHelpScreenControls()
	{
		// Lays out the controls help. Four gesture images form a row starting at x 0.2, or 0.25 on
		// the main menu, each 0.05 after the previous one. A second row holds the two-finger image
		// and the wide bar image with its three labels. Captions sit resizeFont times the image
		// height below each image, followed by the description one line lower.
		Rect rect;
		Vector2 pos;
		
		Vector2 imagePos = new Vector2(0.2f, 0.7f);
		if (GameManager.OnMainMenu())
			imagePos.x += 0.05f;
		Vector2 imageSize = new Vector2(0.15f, 0.15f * ScreenRatio());
		
		// Hit sprite
		rect = AbsScreenCoord(imagePos.x, imagePos.y, imageSize.x * 1.2f, imageSize.y * 1.2f);
		GUI.DrawTexture(rect, textureMisc[(int)eTextureMisc.HelpHit]);
		pos = new Vector2(imagePos.x, imagePos.y - imageSize.y * resizeFont);
		DrawText(pos, LanguageManager.GetString(LanguageManager.eStrings.TapZombie), null, GetFontSize(eFontSize.VerySmall), TextAnchor.MiddleCenter, textColorNormal, true);
		pos.y -= GetFontSize(eFontSize.VerySmall, true);
		DrawText(pos, LanguageManager.GetString(LanguageManager.eStrings.TapZombieDesc), null, GetFontSize(eFontSize.VerySmall), TextAnchor.MiddleCenter, textColorActive, true);
		
		// Drag sprite
		imagePos.x += imageSize.x + 0.05f;
		rect = AbsScreenCoord(imagePos.x, imagePos.y, imageSize.x, imageSize.y);
		GUI.DrawTexture(rect, textureMisc[(int)eTextureMisc.HelpSweep]);
		pos = new Vector2(imagePos.x, imagePos.y - imageSize.y * resizeFont);
		DrawText(pos, LanguageManager.GetString(LanguageManager.eStrings.Slide1Finger), null, GetFontSize(eFontSize.VerySmall), TextAnchor.MiddleCenter, textColorNormal, true);
		pos.y -= GetFontSize(eFontSize.VerySmall, true);
		DrawText(pos, LanguageManager.GetString(LanguageManager.eStrings.Slide1FingerDesc), null, GetFontSize(eFontSize.VerySmall), TextAnchor.MiddleCenter, textColorActive, true);
		
		// Grab sprite
		imagePos.x += imageSize.x + 0.05f;
		rect = AbsScreenCoord(imagePos.x, imagePos.y, imageSize.x, imageSize.y);
		GUI.DrawTexture(rect, textureMisc[(int)eTextureMisc.HelpDrag]);
		pos = new Vector2(imagePos.x, imagePos.y - imageSize.y * resizeFont);
		DrawText(pos, LanguageManager.GetString(LanguageManager.eStrings.HoldZombie), null, GetFontSize(eFontSize.VerySmall), TextAnchor.MiddleCenter, textColorNormal, true);
		pos.y -= GetFontSize(eFontSize.VerySmall, true);
		DrawText(pos, LanguageManager.GetString(LanguageManager.eStrings.HoldZombieDesc), null, GetFontSize(eFontSize.VerySmall), TextAnchor.MiddleCenter, textColorActive, true);
		
		// Item sprite
		imagePos.x += imageSize.x + 0.05f;
		rect = AbsScreenCoord(imagePos.x, imagePos.y, imageSize.x, imageSize.y);
		GUI.DrawTexture(rect, textureMisc[(int)eTextureMisc.HelpTakeItem]);
		pos = new Vector2(imagePos.x, imagePos.y - imageSize.y * resizeFont);
		DrawText(pos, LanguageManager.GetString(LanguageManager.eStrings.TapItem), null, GetFontSize(eFontSize.VerySmall), TextAnchor.MiddleCenter, textColorNormal, true);
		pos.y -= GetFontSize(eFontSize.VerySmall, true);
		DrawText(pos, LanguageManager.GetString(LanguageManager.eStrings.TapItemDesc), null, GetFontSize(eFontSize.VerySmall), TextAnchor.MiddleCenter, textColorActive, true);
		
		// Swipe sprite
		imagePos.y -= 0.34f;
		imagePos.x = 0.25f;
		if (GameManager.OnMainMenu())
			imagePos.x += 0.05f;
		rect = AbsScreenCoord(imagePos.x, imagePos.y, imageSize.x, imageSize.y);
		GUI.DrawTexture(rect, textureMisc[(int)eTextureMisc.HelpTurnCamera]);
		pos = new Vector2(imagePos.x, imagePos.y - imageSize.y * 0.55f);
		DrawText(pos, LanguageManager.GetString(LanguageManager.eStrings.Slide2Fingers), null, GetFontSize(eFontSize.VerySmall), TextAnchor.MiddleCenter, textColorNormal, true);
		pos.y -= GetFontSize(eFontSize.VerySmall, true);
		DrawText(pos, LanguageManager.GetString(LanguageManager.eStrings.Slide2FingersDesc), null, GetFontSize(eFontSize.VerySmall), TextAnchor.MiddleCenter, textColorActive, true);
		
		// Tap on the lifebar
		imagePos.x += imageSize.x/2 + 0.05f;
		// The bar image is 0.45 wide and a quarter of that in pixels high. Its centre is placed so
		// its left edge sits 0.05 right of the two-finger image.
		imageSize = new Vector2(0.45f, 0.1125f * ScreenRatio());
		imagePos.x += imageSize.x/2;
		imagePos.y -= imageSize.y*0.39f;
		rect = AbsScreenCoord(imagePos.x, imagePos.y, imageSize.x, imageSize.y);
		GUI.DrawTexture(rect, textureMisc[(int)eTextureMisc.HelpLifeForce]);
		pos = new Vector2(imagePos.x, imagePos.y - imageSize.y * 0.25f);
		DrawText(pos, LanguageManager.GetString(LanguageManager.eStrings.TapBars), null, GetFontSize(eFontSize.VerySmall), TextAnchor.MiddleCenter, textColorNormal, true);
		pos.y -= GetFontSize(eFontSize.VerySmall, true);
		DrawText(pos, LanguageManager.GetString(LanguageManager.eStrings.TapBarsDesc), null, GetFontSize(eFontSize.VerySmall), TextAnchor.MiddleCenter, textColorActive, true);
		
		// Labels
		pos = new Vector2(imagePos.x, imagePos.y + imageSize.y * 0.7f);
		// The three labels are placed at fixed fractions of the bar image's size around its
		// centre.
		DrawText(pos, LanguageManager.GetString(LanguageManager.eStrings.CrystalBall), null, GetFontSize(eFontSize.VerySmall), TextAnchor.MiddleCenter, textColorActive, true);
		pos = new Vector2(imagePos.x - imageSize.x * 0.2f, imagePos.y + imageSize.y * 0.28f);
		DrawText(pos, LanguageManager.GetString(LanguageManager.eStrings.LifeBar), null, GetFontSize(eFontSize.VerySmall), TextAnchor.MiddleCenter, textColorActive, true);
		pos = new Vector2(imagePos.x + imageSize.x * 0.2f, imagePos.y + imageSize.y * 0.3f);
		DrawText(pos, LanguageManager.GetString(LanguageManager.eStrings.ForceBar), null, GetFontSize(eFontSize.VerySmall), TextAnchor.MiddleCenter, textColorActive, true);
	}
	
	private void RenderHelpScreenRules()
	{
		// Shows rule nRule from consecutive string ids starting at Rule1. The arrows stop at the
		// first and last rule instead of wrapping.
		DrawText(new Vector2(0.5f, 0.6f), LanguageManager.GetString((LanguageManager.eStrings)(LanguageManager.eStrings.Rule1 + nRule)), null, GetFontSize(eFontSize.Normal), TextAnchor.MiddleCenter, textColorActive, true);
		DrawText(new Vector2(0.5f, 0.4f), LanguageManager.GetString(LanguageManager.eStrings.Rule) + " " + (nRule+1) + " / " + maxRules, null, GetFontSize(eFontSize.Normal), TextAnchor.MiddleCenter, textColorNormal, true);
		if (GUIButton(new Rect(0.33f, 0.4f, normalButtonSize.x, normalButtonSize.y), GUI.skin.GetStyle("Button_Back"), null))
			if (nRule > 0) nRule--;
		if (GUIButton(new Rect(0.67f, 0.4f, normalButtonSize.x, normalButtonSize.y), GUI.skin.GetStyle("Button_Play"), null))
			if (nRule < maxRules-1) nRule++;
	}
	
	private void RenderHelpScreenTips()
	{
		// Tips work the same way as rules, from consecutive ids starting at Tip1, with slightly
		// wider arrow spacing.
		DrawText(new Vector2(0.5f, 0.6f), LanguageManager.GetString((LanguageManager.eStrings)(LanguageManager.eStrings.Tip1 + nTip)), null, GetFontSize(eFontSize.Normal), TextAnchor.MiddleCenter, textColorActive, true);
		DrawText(new Vector2(0.5f, 0.4f), LanguageManager.GetString(LanguageManager.eStrings.Tip) + " " + (nTip+1) + " / " + maxTips, null, GetFontSize(eFontSize.Normal), TextAnchor.MiddleCenter, textColorNormal, true);
		if (GUIButton(new Rect(0.30f, 0.4f, normalButtonSize.x, normalButtonSize.y), GUI.skin.GetStyle("Button_Back"), null))
			if (nTip > 0) nTip--;
		if (GUIButton(new Rect(0.70f, 0.4f, normalButtonSize.x, normalButtonSize.y), GUI.skin.GetStyle("Button_Play"), null))
			if (nTip < maxTips-1) nTip++;
	}
	
	private void RenderHelpScreenCredits()
	{
		// Credit lines are stacked downwards, alternating label and name colours, with gaps of
		// 1.1, 1.4 or 1.7 unscaled line heights.
		string str;
		Vector2 pos = new Vector2(0.5f, 0.75f);
		eFontSize size = eFontSize.Small;
		str = LanguageManager.GetString(LanguageManager.eStrings.Credits1);
		DrawText(pos, str, null, GetFontSize(size), TextAnchor.MiddleCenter, textColorNormal, true);
		pos.y -= GetFontSize(size, true)*1.1f;
		str = LanguageManager.GetString(LanguageManager.eStrings.Credits2);
		DrawText(pos, str, null, GetFontSize(size), TextAnchor.MiddleCenter, textColorActive, true);
		pos.y -= GetFontSize(size, true)*1.4f;
		str = LanguageManager.GetString(LanguageManager.eStrings.Credits4);
		DrawText(pos, str, null, GetFontSize(size), TextAnchor.MiddleCenter, textColorNormal, true);
		pos.y -= GetFontSize(size, true)*1.1f;
		str = LanguageManager.GetString(LanguageManager.eStrings.Credits5);
		DrawText(pos, str, null, GetFontSize(size), TextAnchor.MiddleCenter, textColorActive, true);
		pos.y -= GetFontSize(size, true)*1.7f;
		str = LanguageManager.GetString(LanguageManager.eStrings.Credits6);
		DrawText(pos, str, null, GetFontSize(size), TextAnchor.MiddleCenter, textColorNormal, true);
		pos.y -= GetFontSize(size, true)*1.7f;
		str = LanguageManager.GetString(LanguageManager.eStrings.Credits7);
		DrawText(pos, str, null, GetFontSize(size), TextAnchor.MiddleCenter, textColorActive, true);
		pos.y -= GetFontSize(size, true)*1.1f;
		str = LanguageManager.GetString(LanguageManager.eStrings.Credits8);
		DrawText(pos, str, null, GetFontSize(size), TextAnchor.MiddleCenter, textColorActive, true);
		pos.y -= GetFontSize(size, true)*1.1f;
		str = LanguageManager.GetString(LanguageManager.eStrings.Credits9);
		DrawText(pos, str, null, GetFontSize(size), TextAnchor.MiddleCenter, textColorActive, true);
	}

	// GAME HELP Menu
	public void MenuScreenGameHelp()
	{
		// Text
		string [] title = new string [4];
		// Builds a row of four tab boxes, each sized to its measured title, and draws the page for
		// currentHelpScreen below a separator, then the back button.
		title[(int)eHelpScreen.Controls] = LanguageManager.GetString(LanguageManager.eStrings.Controls);
		title[(int)eHelpScreen.Rules] = LanguageManager.GetString(LanguageManager.eStrings.Rules);
		title[(int)eHelpScreen.Tips] = LanguageManager.GetString(LanguageManager.eStrings.Tips);
		title[(int)eHelpScreen.Credits] = LanguageManager.GetString(LanguageManager.eStrings.Credits);
		
		// Size depending on text size
		sTextsStyle.fontSize = (int)AbsScreenY(GetFontSize(eFontSize.Small));
		// Titles are measured at the pixel size DrawText will use for small text, and each box is
		// the title width plus 0.08. Boxes therefore fit the current language and font.
		float [] textSizeX = new float[4];
		textSizeX[(int)eHelpScreen.Controls] = RelScreenX(sTextsStyle.CalcSize(new GUIContent(title[(int)eHelpScreen.Controls])).x);
		textSizeX[(int)eHelpScreen.Rules] = RelScreenX(sTextsStyle.CalcSize(new GUIContent(title[(int)eHelpScreen.Rules])).x);
		textSizeX[(int)eHelpScreen.Tips] = RelScreenX(sTextsStyle.CalcSize(new GUIContent(title[(int)eHelpScreen.Tips])).x);
		textSizeX[(int)eHelpScreen.Credits] = RelScreenX(sTextsStyle.CalcSize(new GUIContent(title[(int)eHelpScreen.Credits])).x);
		Vector2[] checkBoxSize = new Vector2[4];
		checkBoxSize[(int)eHelpScreen.Controls] = new Vector2(textSizeX[(int)eHelpScreen.Controls] + 0.08f, GetFontSize(eFontSize.Small, true) * 1.6f);
		checkBoxSize[(int)eHelpScreen.Rules] = new Vector2(textSizeX[(int)eHelpScreen.Rules] + 0.08f, GetFontSize(eFontSize.Small, true) * 1.6f);
		checkBoxSize[(int)eHelpScreen.Tips] = new Vector2(textSizeX[(int)eHelpScreen.Tips] + 0.08f, GetFontSize(eFontSize.Small, true) * 1.6f);
		checkBoxSize[(int)eHelpScreen.Credits] = new Vector2(textSizeX[(int)eHelpScreen.Credits] + 0.08f, GetFontSize(eFontSize.Small, true) * 1.6f);
		float totalSize = checkBoxSize[(int)eHelpScreen.Controls].x + checkBoxSize[(int)eHelpScreen.Rules].x + checkBoxSize[(int)eHelpScreen.Tips].x + checkBoxSize[(int)eHelpScreen.Credits].x;
		
		// Position
		Vector2 pos = new Vector2(0.1f, 0.92f);
		Vector2 checkBoxPos = pos;
		Rect rect;

		// Play sandbox
		if (GameManager.OnMainMenu())
		{
			// On the main menu a big play button at the top-left goes to Loading, and the tabs
			// start 0.2 further right. Inside a level the tab row is centred instead.
			rect = new Rect(0.09f, 0.89f, bigButtonSize.x, bigButtonSize.y);
			if (GUIButton(rect, GUI.skin.GetStyle("Button_Play"), null))
			{
				ChangeCurrentScreen(eMenuScreen.Loading);
			}
			DrawText(new Vector2(rect.x, rect.y-rect.height/1.6f), LanguageManager.GetString(LanguageManager.eStrings.PlaySandbox), null, GetFontSize(eFontSize.VerySmall), TextAnchor.UpperCenter, textColorActive, true);
			checkBoxPos.x += 0.20f;
		}
		else
		{
			// First tab centre = 0.5 - total / 2 + first / 2. With widths 0.2, 0.15, 0.15 and 0.2
			// (total 0.7) it is 0.25, and each next centre adds half of each neighbour's width:
			// 0.425, 0.575, 0.75.
			checkBoxPos.x = 0.5f - totalSize/2 + checkBoxSize[(int)eHelpScreen.Controls].x/2;
		}

		// Control
		rect = new Rect(checkBoxPos.x, checkBoxPos.y, checkBoxSize[(int)eHelpScreen.Controls].x, checkBoxSize[(int)eHelpScreen.Controls].y);
		if (AnyInputInsideRect(AbsInputCoord(rect)))
			bInputOnGUI = true;
		bool newEmb = GUI.Toggle(AbsScreenCoord(rect), currentHelpScreen == eHelpScreen.Controls, string.Empty, GUI.skin.GetStyle("SelectBox"));
		// Selecting a tab takes effect only when it is a change and no dialog is open. Clicking
		// the selected box does nothing, so some tab is always selected.
		if (newEmb && currentHelpScreen != eHelpScreen.Controls && !AnyActiveDialog())
		{
			currentHelpScreen = eHelpScreen.Controls;
			SFXManager.PutSound(SFXManager.eSFX.UI_Toggle_Button_On, SFXManager.cameraAS);
		}
		DrawText(new Vector2(checkBoxPos.x, checkBoxPos.y), title[(int)eHelpScreen.Controls], null, GetFontSize(eFontSize.Small), TextAnchor.MiddleCenter, textColorActive, true);
		checkBoxPos.x += checkBoxSize[(int)eHelpScreen.Controls].x/2 + checkBoxSize[(int)eHelpScreen.Rules].x/2;
		rect = new Rect(checkBoxPos.x, checkBoxPos.y, checkBoxSize[(int)eHelpScreen.Rules].x, checkBoxSize[(int)eHelpScreen.Rules].y);
		if (AnyInputInsideRect(AbsInputCoord(rect)))
			bInputOnGUI = true;
		newEmb = GUI.Toggle(AbsScreenCoord(rect), currentHelpScreen == eHelpScreen.Rules, string.Empty, GUI.skin.GetStyle("SelectBox"));
		if (newEmb && currentHelpScreen != eHelpScreen.Rules && !AnyActiveDialog())
		{
			currentHelpScreen = eHelpScreen.Rules;
			SFXManager.PutSound(SFXManager.eSFX.UI_Toggle_Button_On, SFXManager.cameraAS);
		}
		DrawText(new Vector2(checkBoxPos.x, checkBoxPos.y), title[(int)eHelpScreen.Rules], null, GetFontSize(eFontSize.Small), TextAnchor.MiddleCenter, textColorActive, true);
		checkBoxPos.x += checkBoxSize[(int)eHelpScreen.Rules].x/2 + checkBoxSize[(int)eHelpScreen.Tips].x/2;
		rect = new Rect(checkBoxPos.x, checkBoxPos.y, checkBoxSize[(int)eHelpScreen.Tips].x, checkBoxSize[(int)eHelpScreen.Tips].y);
		if (AnyInputInsideRect(AbsInputCoord(rect)))
			bInputOnGUI = true;
		newEmb = GUI.Toggle(AbsScreenCoord(rect), currentHelpScreen == eHelpScreen.Tips, string.Empty, GUI.skin.GetStyle("SelectBox"));
		if (newEmb && currentHelpScreen != eHelpScreen.Tips && !AnyActiveDialog())
		{
			currentHelpScreen = eHelpScreen.Tips;
			SFXManager.PutSound(SFXManager.eSFX.UI_Toggle_Button_On, SFXManager.cameraAS);
		}
		DrawText(new Vector2(checkBoxPos.x, checkBoxPos.y), title[(int)eHelpScreen.Tips], null, GetFontSize(eFontSize.Small), TextAnchor.MiddleCenter, textColorActive, true);
		checkBoxPos.x += checkBoxSize[(int)eHelpScreen.Tips].x/2 + checkBoxSize[(int)eHelpScreen.Credits].x/2;
		rect = new Rect(checkBoxPos.x, checkBoxPos.y, checkBoxSize[(int)eHelpScreen.Credits].x, checkBoxSize[(int)eHelpScreen.Credits].y);
		if (AnyInputInsideRect(AbsInputCoord(rect)))
			bInputOnGUI = true;
		newEmb = GUI.Toggle(AbsScreenCoord(rect), currentHelpScreen == eHelpScreen.Credits, string.Empty, GUI.skin.GetStyle("SelectBox"));
		if (newEmb && currentHelpScreen != eHelpScreen.Credits && !AnyActiveDialog())
		{
			currentHelpScreen = eHelpScreen.Credits;
			SFXManager.PutSound(SFXManager.eSFX.UI_Toggle_Button_On, SFXManager.cameraAS);
		}
		DrawText(new Vector2(checkBoxPos.x, checkBoxPos.y), title[(int)eHelpScreen.Credits], null, GetFontSize(eFontSize.Small), TextAnchor.MiddleCenter, textColorActive, true);

		// Separator
		rect = AbsScreenCoord(0.5f, pos.y-0.07f, 2, 0.005f);
		GUI.DrawTexture(rect, textureMisc[(int)eTextureMisc.SliderMark]);
		
		// Current screen
		switch (currentHelpScreen)
		{
		case eHelpScreen.Controls:
			RenderHelpScreenControls();
			break;
		case eHelpScreen.Rules:
			RenderHelpScreenRules();
			break;
		case eHelpScreen.Tips:
			RenderHelpScreenTips();
			break;
		case eHelpScreen.Credits:
			RenderHelpScreenCredits();
			break;
		}
			
		// Back button
		BackButton(previousScreen);
	}

	/// <summary>
	/// Shows a string from the Rule1 range chosen by currentTip, and a Loading label. Returns true
	/// once the full change duration of 0.5 s has passed since the change began. OnGUI in this
	/// class discards the result.
	/// </summary>
	public virtual bool MenuScreenLoading()
	{
		DrawText(new Vector2(0.5f, 0.6f), LanguageManager.GetString((LanguageManager.eStrings)(LanguageManager.eStrings.Rule1 + currentTip)), null, GetFontSize(eFontSize.Normal), TextAnchor.MiddleCenter, textColorActive, true);
		DrawText(new Vector2(0.5f, 0.2f), LanguageManager.GetString(LanguageManager.eStrings.Loading), null, GetFontSize(eFontSize.VeryBig), TextAnchor.MiddleCenter, textColorNormal, true);
		if (GameManager.RealtimePassed(timeChangeScreen) > maxTimeChangeScreen)
		{
			return true;
		}
		return false;
	}

	// FIRST TIME MENU
	private void MenuScreenFirstTime()
	{
		// Logo and two hint rows with icons. The bottom-right play button goes to the help screen,
		// where Back clears the first-time lock.
		GUI.DrawTexture(AbsScreenCoord(0.5f, 0.77f, 0.5f, 0.5f), textureMisc[(int)eTextureMisc.GameLogo]);
		Vector2 pos = new Vector2(0.1f, 0.5f);
		Vector2 tex = new Vector2(0.07f, 0.07f * ScreenRatio());
		GUI.DrawTexture(AbsScreenCoord(pos.x, pos.y + tex.y/2, tex.x, tex.y), textureMisc[(int)eTextureMisc.StartIconDarkness]);
		GUI.DrawTexture(AbsScreenCoord(pos.x, pos.y - tex.y/2, tex.x, tex.y), textureMisc[(int)eTextureMisc.StartIconHeadphones]);
		DrawText(new Vector2(pos.x + tex.x*0.85f, pos.y), LanguageManager.GetString(LanguageManager.eStrings.FirstMsg1), null, GetFontSize(eFontSize.Small), TextAnchor.MiddleLeft, textColorActive, true);
		pos.y -= tex.y * 2;
		GUI.DrawTexture(AbsScreenCoord(pos.x, pos.y, tex.x, tex.y), textureMisc[(int)eTextureMisc.StartIconSettings]);
		DrawText(new Vector2(pos.x + tex.x*0.85f, pos.y), LanguageManager.GetString(LanguageManager.eStrings.FirstMsg2), null, GetFontSize(eFontSize.Small), TextAnchor.MiddleLeft, textColorActive, true);
	
		// Play button
		Rect rectButton = new Rect(0.92f, 0.12f, normalButtonSize.x, normalButtonSize.y);	
		GUIStyle styleButton = GUI.skin.GetStyle("Button_Play");
		if (GUIButton(rectButton, styleButton, null))
		{
			// Fades to the help screen with the forward sound.
			ChangeCurrentScreen(eMenuScreen.GameHelp, true, false);
		}
	}

	// DIALOGS
	public static eDialog GetCurrentDialog()
	{
		// Returns the active dialog; None when no dialog is open.
		return dialog.current;
	}

	public static bool SetCurrentDialog(eDialog newDialog)
	{
		return SetCurrentDialog(newDialog, 0, 0);
	}
	public static bool SetCurrentDialog(eDialog newDialog, int value1, int value2)
	{
		// Returns false with no side effects when the dialog is already current, so repeated calls
		// do not replay sounds or reset the time. Otherwise it stores the dialog, its start time
		// and its arguments, and plays the open sound, or the cancel sound when closing to None.
		if (dialog.current == newDialog) return false;
		dialog.current = newDialog;
		dialog.time = GameManager.GetRealtimeTime();
		dialog.value1 = value1;
		dialog.value2 = value2;
		if (dialog.current != eDialog.None)
			SFXManager.PutSound(SFXManager.eSFX.UI_Dialog_Start, SFXManager.cameraAS);
		else
			SFXManager.PutSound(SFXManager.eSFX.UI_Dialog_Cancel, SFXManager.cameraAS);
		return true;
	}
	
	// Dialog screen to answer before an action (for example before returning to the main menu)
	public int DrawDialog(string str, bool bCancelButton)
	{
		// Shadow
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), darkTex);

		// Background
		Rect rect;
		// Draws the modal: darkTex over the whole screen, a window of 0.7 x 0.45 of the screen
		// (0.8 x 0.5 for RateGame), the wrapped message above the buttons, then OK with an
		// optional Cancel. It calls GUI.Button directly, because GUIButton does not react while a
		// dialog is active. Returns 0 for no click, 1 for OK and 2 for Cancel.
		if (GetCurrentDialog() == eDialog.RateGame)
		{
			rect = new Rect(0.5f, 0.5f, 0.8f, 0.5f);
		}
		else
		{
			rect = new Rect(0.5f, 0.5f, 0.7f, 0.45f);
		}
		GUI.DrawTexture(AbsScreenCoord(rect), textureMisc[(int)eTextureMisc.Window]);
		
		// Text
		DrawTextRect(new Rect(rect.x, rect.y + normalButtonSize.y/2, rect.width, rect.height - normalButtonSize.y), str, GetFontSize(eFontSize.Normal), TextAnchor.MiddleCenter, textColorActive, true);

		// Returns which button has been pressed (0 is none)
		Rect rectBtn = new Rect(rect.x, rect.y - rect.height / 2 + normalButtonSize.y, normalButtonSize.x, normalButtonSize.y);
		// With Cancel present, OK moves 1.25 button widths left and Cancel sits 1.25 widths right
		// of centre, so the pair is symmetric. Alone, OK is centred.
		if (bCancelButton) rectBtn.x -= normalButtonSize.x * 1.25f;
		if (GUI.Button(AbsScreenCoord(rectBtn), string.Empty, GUI.skin.GetStyle("Button_OK")))
		{
			SFXManager.PutSound(SFXManager.eSFX.UI_Button, SFXManager.cameraAS);
			// The confirm sound is added to the button sound only when there is a choice to make.
			if (bCancelButton)
				SFXManager.PutSound(SFXManager.eSFX.UI_Dialog_OK, SFXManager.cameraAS);
			return 1;
		}
		if (bCancelButton)
		{
			rectBtn.x += 2 * normalButtonSize.x * 1.25f;
			if (GUI.Button(AbsScreenCoord(rectBtn), string.Empty, GUI.skin.GetStyle("Button_Cancel")))
			{
				SFXManager.PutSound(SFXManager.eSFX.UI_Button, SFXManager.cameraAS);
				return 2;
			}
		}
		
		return 0;
	}
	
	private void DialogManager()
	{
		// Runs in each OnGUI while a dialog is active and handles the current one. Each case draws
		// its dialog. On any button or on Escape it consumes Escape and closes the dialog. Only
		// result 1 performs the confirmed action, so Escape acts as Cancel.
		switch (GetCurrentDialog())
		{
		case eDialog.None:
			break;
		case eDialog.BackToMenu:
			{
				int result = DrawDialog(LanguageManager.GetString(LanguageManager.eStrings.DialogBackToMenu), true);
				if (result != 0 || GameManager.bInputEscapePressed)
				{
					GameManager.bInputEscapePressed = false;
					if (result == 1)
					{
						GA.API.Design.NewEvent("Scene:Quit:" + GameManager.GetCurrentSceneLoadName());
						GA.API.Design.NewEvent("Scene:nWave:" + GameManager.GetCurrentSceneLoadName(), (float)ZombieManager.nWave);
						GA.API.Design.NewEvent("Scene:CollectedGems:" + GameManager.GetCurrentSceneLoadName(), (float)PlayerManager.GetStats().GetGemsCollected());
						// Confirming leaves through the Loading screen to the scene named by
						// GetSceneLoadName(27).
						sceneNameToLoad = GameManager.GetSceneLoadName(27);
						ChangeCurrentScreen(eMenuScreen.Loading);
					}
					SetCurrentDialog(eDialog.None);
				}
			}
			break;
		case eDialog.ReplayScene:
			{
				int result = DrawDialog(LanguageManager.GetString(LanguageManager.eStrings.DialogReplayScene), true);
				if (result != 0 || GameManager.bInputEscapePressed)
				{
					GameManager.bInputEscapePressed = false;
					if (result == 1)
					{
						sceneNameToLoad = GameManager.GetCurrentSceneLoadName();
						ChangeCurrentScreen(eMenuScreen.Loading);
					}
					SetCurrentDialog(eDialog.None);
				}
			}
			break;
		case eDialog.NotEnoughGems:
			{
				int result = DrawDialog(LanguageManager.GetString(LanguageManager.eStrings.DialogNotEnoughGems), true);
				if (result != 0 || GameManager.bInputEscapePressed)
				{
					GameManager.bInputEscapePressed = false;
					if (result == 1)
					{
						// The Store then opens at window 3 unless the screen it came from was
						// Main.
						ChangeCurrentScreen(eMenuScreen.Store);
					}
					SetCurrentDialog(eDialog.None);
				}
			}
			break;
		case eDialog.UnlockWithGems:
			{
				string strMsg = null;
				// The message part depends on the screen the dialog was opened from; on other
				// screens it stays null.
				switch (currentScreen)
				{
				case eMenuScreen.Spells:
					strMsg = LanguageManager.GetString(LanguageManager.eStrings.DialogAuxSpell);
					break;
				case eMenuScreen.ChapterSel:
					strMsg = LanguageManager.GetString(LanguageManager.eStrings.DialogAuxChapter);
					break;
				case eMenuScreen.SceneSel:
					strMsg = LanguageManager.GetString(LanguageManager.eStrings.DialogAuxScene);
					break;
				}
				string str = string.Format(LanguageManager.GetString(LanguageManager.eStrings.DialogUnlockWithGems), strMsg, dialog.value1.ToString("N0", LanguageManager.GetCurrentCultureInfo()));
				if (currentScreen == eMenuScreen.SceneSel)
				// In the dialog, language handles the spell gender, but not the scene gender
				{
					if (LanguageManager.GetCurrentLanguage() == LanguageManager.eLanguageSupported.Spanish)
					{
						str = str.Replace("este", "esta");
						str = str.Replace("ESTE", "ESTA");
					}
					else if (LanguageManager.GetCurrentLanguage() == LanguageManager.eLanguageSupported.French)
					{
						str = str.Replace("ce", "cette");
						str = str.Replace("CE", "CETTE");
					}
					else if (LanguageManager.GetCurrentLanguage() == LanguageManager.eLanguageSupported.Italian)
					{
						str = str.Replace("questo", "questa");
						str = str.Replace("QUESTO", "QUESTA");
					}
				}

				int result = DrawDialog(str, true);
				if (result != 0 || GameManager.bInputEscapePressed)
				{
					GameManager.bInputEscapePressed = false;
					if (result == 1)
					{
						// Confirming subtracts the price held in value1 and unlocks value2.
						// Chapters and scenes both go through SetUnlockedScene.
						PlayerManager.GetStats().AddGems(-dialog.value1);
						GA.API.Design.NewEvent("Gems:Buy:Cost", (float)dialog.value1);
						switch (currentScreen)
						{
						case eMenuScreen.Spells:
							PlayerManager.GetStats().SetUnlockedSpell(dialog.value2, true, true);
							GA.API.Design.NewEvent("Gems:Buy:Spell:" + dialog.value2);
							break;
						case eMenuScreen.ChapterSel:
							PlayerManager.GetStats().SetUnlockedScene(dialog.value2, true, true);
							GA.API.Design.NewEvent("Gems:Buy:Chapter:" + dialog.value2);
							break;
						case eMenuScreen.SceneSel:
							PlayerManager.GetStats().SetUnlockedScene(dialog.value2, true, true);
							GA.API.Design.NewEvent("Gems:Buy:Scene:" + dialog.value2);
							break;
						}
					}
					SetCurrentDialog(eDialog.None);
				}
			}
			break;
		case eDialog.ExitGame:
			{
				int result = DrawDialog(LanguageManager.GetString(LanguageManager.eStrings.DialogExitGame), true);
				if (result != 0 || GameManager.bInputEscapePressed)
				{
					GameManager.bInputEscapePressed = false;
					if (result == 1)
					{
						// Confirming closes the application.
						Application.Quit();
					}
					SetCurrentDialog(eDialog.None);
				}
			}
			break;
		case eDialog.NoVideosAvailable:
			{
				int result = DrawDialog(LanguageManager.GetString(LanguageManager.eStrings.DialogNoVideosAvailable), false);
				if (result != 0 || GameManager.bInputEscapePressed)
				{
					GameManager.bInputEscapePressed = false;
					SetCurrentDialog(eDialog.None);
				}
			}
			break;
		case eDialog.RateGame:
			{
				int result = DrawDialog(LanguageManager.GetString(LanguageManager.eStrings.DialogRateGame), true);
				if (result != 0 || GameManager.bInputEscapePressed)
				{
					GameManager.bInputEscapePressed = false;
					if (result == 1)
					{
						// Confirming marks the game as rated and opens the game's store listing
						// URL.
						GameManager.settings.bGameRated = true;
						string url = "market://details?id=com.WelroRio.ZombieAwakening";
						Application.OpenURL(url);
						GA.API.Design.NewEvent("Game:Rate");
					}
					SetCurrentDialog(eDialog.None);
				}
			}
			break;
		case eDialog.FreeGems:
			{
				// The message template receives nFreeGemsVideo, formatted with the current
				// culture.
				string str = string.Format(LanguageManager.GetString(LanguageManager.eStrings.DialogFreeGems), nFreeGemsVideo.ToString("N0", LanguageManager.GetCurrentCultureInfo()));
				int result = DrawDialog(str, false);
				if (result != 0 || GameManager.bInputEscapePressed)
				{
					GameManager.bInputEscapePressed = false;
					SetCurrentDialog(eDialog.None);
				}
			}
			break;
		case eDialog.YouAreOffline:
			{
				int result = DrawDialog(LanguageManager.GetString(LanguageManager.eStrings.DialogYouAreOffline), false);
				if (result != 0 || GameManager.bInputEscapePressed)
				{
					GameManager.bInputEscapePressed = false;
					SetCurrentDialog(eDialog.None);
				}
			}
			break;
		}
	}
	
	// Draws a star at the given location, with the given size
	public void DrawStars(Vector2 pos, float sizeY, int nStars)
	{
		// Draws three stars centred on pos, 1.1 widths apart. Star width is sizeY / screen ratio,
		// so each star is square in pixels. Star k (1..3) is lit when nStars >= k, so 0 lights
		// none and 3 or more lights all.
		Vector2 starSize = new Vector2(sizeY / ScreenRatio(), sizeY);
		Rect rect;
		
		rect = AbsScreenCoord(pos.x - starSize.x * 1.1f, pos.y, starSize.x, starSize.y);
		GUI.DrawTexture(rect, textureMisc[(int)(nStars > 0 ? MenuManager.eTextureMisc.IconStarActive : MenuManager.eTextureMisc.IconStar)]);
		rect = AbsScreenCoord(pos.x, pos.y, starSize.x, starSize.y);
		GUI.DrawTexture(rect, textureMisc[(int)(nStars > 1 ? MenuManager.eTextureMisc.IconStarActive : MenuManager.eTextureMisc.IconStar)]);
		rect = AbsScreenCoord(pos.x + starSize.x*1.1f, pos.y, starSize.x, starSize.y);
		GUI.DrawTexture(rect, textureMisc[(int)(nStars > 2 ? MenuManager.eTextureMisc.IconStarActive : MenuManager.eTextureMisc.IconStar)]);
	}
	
	// Scroll functions
	public void SetNewScrollX(float fvalue)
	{
		// Plays the scroll sound only when the target moves by more than 0.03. Re-setting the same
		// or nearly the same target each frame, as the snap-back code does, stays silent.
		if (Mathf.Abs(newScrollX - fvalue) > 0.03f)
		{ SFXManager.PutSound(SFXManager.eSFX.UI_Window_Scroll, SFXManager.cameraAS); }
		newScrollX = fvalue;
	}
	/// <summary>
	/// Unity calls this before OnGUI each frame. It clears the screen-changed flag once the frame
	/// has moved on, advances a pending screen change, records where a press starts, and updates
	/// carousel scrolling.
	/// </summary>
	public virtual void Update()
	{
		// Vars
		if (frameScreen != Time.frameCount)
		{ bScreenChangedLastFrame = false; }

		// Change between screens, using a fade
		if (currentScreen != nextScreen)
		{ UpdateChangeScreen(); }

		// Check input when is pressed
		if (AnyInputDown())
		{
			// The press start is stored in relative units for LatestInputNear.
			inputRelPosLatestDown = GetInputPos();
			inputRelPosLatestDown.x = RelScreenX(inputRelPosLatestDown.x);
			inputRelPosLatestDown.y = RelScreenX(inputRelPosLatestDown.y);
		}
		
		// Menu navigation with swipes
		if (AnyInput() && !AnyActiveDialog() && !bInputOnGUI)
		{
			// While pressed with no dialog open and no control under the pointer in the last
			// OnGUI, horizontal movement scrolls the other way. Dragging left by 64 px on a 1280
			// px screen adds 0.05 to scrollX. The target follows the drag, so no easing happens
			// during it.
			inputMoveXLastFrame = InputMoveXLastFrame();
			float newMoveX = RelScreenX(inputMoveXLastFrame);
			scrollX -= newMoveX;
			scrollX = Mathf.Clamp(scrollX, 0, maxScrollX);
			newScrollX = scrollX;
		}
		else
		{
			// Otherwise scrollX eases towards newScrollX by deltaTime * 10 of the gap each frame,
			// about 1/6 at 60 fps. While the game is paused it uses
			// GameManager.GetRealtimeDeltaTime in place of Time.deltaTime. Within 0.001 of the
			// target it snaps and plays the lock sound once.
			float timeToCentered = Time.deltaTime;
			if (GameManager.GamePaused()) 
				timeToCentered = GameManager.GetRealtimeDeltaTime();
			scrollX = Mathf.Lerp(scrollX, newScrollX, timeToCentered * 10);
			if (Mathf.Abs(scrollX - newScrollX) < 0.001f && scrollX != newScrollX)
			{
				scrollX = newScrollX;
				SFXManager.PutSound(SFXManager.eSFX.UI_Window_Locked, SFXManager.cameraAS);
			}
			// A press over a control or during a dialog keeps both stored x values on the pointer,
			// so a drag that follows does not start with a jump.
			if (AnyInput())
			{
				inputPosXOld = inputPosX = GetInputPos().x;
			}
		}
		
		// Done
		bInputOnGUI = false;
	}
	
	// OnGUI
	public virtual void OnGUI()
	{
		// Draws the current screen's contents. GameHelp shows the system info page instead when
		// debug info is on.
		switch (currentScreen)
		{
		case eMenuScreen.Spells:
			MenuScreenSpells();
			break;
		case eMenuScreen.Store:
			MenuScreenStore();
			break;
		case eMenuScreen.Settings:
			MenuScreenSettings();
			break;
		case eMenuScreen.GameHelp:
			if (GameManager.settings.debugInfo)
				DebugSystemInfo();
			else
				MenuScreenGameHelp();
			break;
		case eMenuScreen.Loading:
			MenuScreenLoading();
			break;
		case eMenuScreen.FirstTime:
			MenuScreenFirstTime();
			break;
		}
		// The dialog is drawn after the screen, so it is painted over it.
		if (AnyActiveDialog()) DialogManager();
	}
}
