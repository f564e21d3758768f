using UnityEngine;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// A component on each scene's "Scripts" object. Its members are static: the settings, the saved
/// game, the scene being played and the time and pause helpers that every menu uses.
/// </summary>
public class GameManager : MonoBehaviour
{
	// Constants
	public const int maxChapters = 5;
	public const int maxScenes = 25;

	public enum eQuality
	{
		Low = 0,
		Medium,
		High
	};

	public class CSettings
	{
		// Services
		public bool HeyZap = true;
		public bool AdMob = true;
		public bool InAppBilling = true;
		public bool debugInfo = false;
		// Purchases, taken from the store's inventory
		public bool bNoAds;
		public bool bGemsDoubler;
		public bool bUnlockAll;
		// Player's choices
		public bool bGameRated;
		public bool bZombieFont = true;
		public bool bWideAngleView;
		public bool bAmbientSound = true;
		public bool bHeartAndBreathing = true;
		public float soundVolume = 1;
		public eQuality visualQuality = eQuality.High;
		public eQuality physicsQuality = eQuality.High;
		public LanguageManager.eLanguageSupported language;
	};
	public static CSettings settings = new CSettings();

	public static bool isPC;
	public static bool bFirstTimeLaunched;
	public static bool bInputEscapePressed;
	public static bool bLockMainMenuFirstTime;
	public static int openingChapterPlay;
	public static int openingScenePlay;
	// Payload sent with each purchase, so the store's answer can be matched to this device
	public static string sSecretKey;
	public static SceneData sceneData;

	private static bool bGameDataLoaded;

	void Awake()
	{
		// Phones are not PC
		isPC = Application.platform != RuntimePlatform.Android && Application.platform != RuntimePlatform.IPhonePlayer;
		sSecretKey = GetSecretKey(SystemInfo.deviceUniqueIdentifier);

		// The saved game is read once per run; later scenes keep what is in memory
		if (!bGameDataLoaded)
		{
			LoadGameData();
			bGameDataLoaded = true;
		}
	}

	void Start()
	{
		sceneData = (FindObjectsOfType(typeof(SceneData)) as SceneData[])[0];
		// A scene left from a paused screen starts running again
		UnpauseGame();
		SetSettings();
	}

	void Update()
	{
		// The phone's back key, read and cleared by the menus
		bInputEscapePressed = Input.GetKeyDown(KeyCode.Escape);
	}

	static string GetSecretKey(string deviceID)
	{
		byte[] hash = SHA256.HashData(Encoding.UTF8.GetBytes(deviceID));
		StringBuilder key = new StringBuilder();
		foreach (byte b in hash) key.Append(b.ToString("x2"));
		return key.ToString();
	}

	// SCENES
	public static bool OnMainMenu()
	{
		return sceneData.scene == SceneData.eScene.MainMenu;
	}

	public static string GetSceneLoadName(int nScene)
	{
		return ((SceneData.eScene)nScene).ToString();
	}

	public static string GetCurrentSceneLoadName()
	{
		return GetSceneLoadName((int)sceneData.scene);
	}

	public static string GetNextSceneLoadName()
	{
		return GetSceneLoadName((int)sceneData.scene + 1);
	}

	// TIME
	public static float TimePassed(float fromTime)
	{
		return Time.time - fromTime;
	}

	public static float GetRealtimeTime()
	{
		return Time.realtimeSinceStartup;
	}

	public static float RealtimePassed(float fromTime)
	{
		return Time.realtimeSinceStartup - fromTime;
	}

	public static float GetRealtimeDeltaTime()
	{
		return Time.unscaledDeltaTime;
	}

	public static void PauseGame()
	{
		Time.timeScale = 0;
	}

	public static void UnpauseGame()
	{
		Time.timeScale = 1;
	}

	public static bool GamePaused()
	{
		return Time.timeScale == 0;
	}

	// SETTINGS
	public static void SetSettings()
	{
		AudioListener.volume = settings.soundVolume;
		QualitySettings.SetQualityLevel((int)settings.visualQuality);
		// Fewer physics steps per second on lower quality
		Time.fixedDeltaTime = 1.0f / (30 + 15 * (int)settings.physicsQuality);
		SetWideAngleView(settings.bWideAngleView);
	}

	public static void SetWideAngleView(bool flag)
	{
		settings.bWideAngleView = flag;
		Camera cam = Camera.main;
		if (cam != null)
			cam.fieldOfView = flag ? 75 : 60;
	}

	// SAVED GAME
	public static void SaveGameData()
	{
		PlayerPrefs.SetInt("Saved", 1);
		PlayerPrefs.SetInt("LockMainMenuFirstTime", bLockMainMenuFirstTime ? 1 : 0);
		// The chapter carousel opens on the chapter of the scene played last
		openingChapterPlay = Mathf.Clamp(openingScenePlay / (maxScenes / maxChapters), 0, maxChapters - 1);
		PlayerPrefs.SetInt("OpeningScenePlay", openingScenePlay);

		PlayerManager.GetStats().Save();

		// Settings (purchases are not saved: they come from the store's inventory)
		PlayerPrefs.SetInt("GameRated", settings.bGameRated ? 1 : 0);
		PlayerPrefs.SetInt("ZombieFont", settings.bZombieFont ? 1 : 0);
		PlayerPrefs.SetInt("WideAngleView", settings.bWideAngleView ? 1 : 0);
		PlayerPrefs.SetInt("AmbientSound", settings.bAmbientSound ? 1 : 0);
		PlayerPrefs.SetInt("HeartAndBreathing", settings.bHeartAndBreathing ? 1 : 0);
		PlayerPrefs.SetFloat("SoundVolume", settings.soundVolume);
		PlayerPrefs.SetInt("VisualQuality", (int)settings.visualQuality);
		PlayerPrefs.SetInt("PhysicsQuality", (int)settings.physicsQuality);
		PlayerPrefs.SetInt("Language", (int)settings.language);
		PlayerPrefs.Save();
	}

	public static void LoadGameData()
	{
		CSettings defaults = new CSettings();

		// Nothing saved yet: the first launch shows the first-time screen and help
		bFirstTimeLaunched = !PlayerPrefs.HasKey("Saved");
		bLockMainMenuFirstTime = PlayerPrefs.GetInt("LockMainMenuFirstTime", 1) == 1;
		openingScenePlay = PlayerPrefs.GetInt("OpeningScenePlay", 0);
		openingChapterPlay = Mathf.Clamp(openingScenePlay / (maxScenes / maxChapters), 0, maxChapters - 1);

		PlayerManager.GetStats().Load();

		// Settings
		settings.bGameRated = PlayerPrefs.GetInt("GameRated", 0) == 1;
		settings.bZombieFont = PlayerPrefs.GetInt("ZombieFont", defaults.bZombieFont ? 1 : 0) == 1;
		settings.bWideAngleView = PlayerPrefs.GetInt("WideAngleView", defaults.bWideAngleView ? 1 : 0) == 1;
		settings.bAmbientSound = PlayerPrefs.GetInt("AmbientSound", defaults.bAmbientSound ? 1 : 0) == 1;
		settings.bHeartAndBreathing = PlayerPrefs.GetInt("HeartAndBreathing", defaults.bHeartAndBreathing ? 1 : 0) == 1;
		settings.soundVolume = PlayerPrefs.GetFloat("SoundVolume", defaults.soundVolume);
		settings.visualQuality = (eQuality)PlayerPrefs.GetInt("VisualQuality", (int)defaults.visualQuality);
		settings.physicsQuality = (eQuality)PlayerPrefs.GetInt("PhysicsQuality", (int)defaults.physicsQuality);
		// The device's language until the player picks one
		settings.language = (LanguageManager.eLanguageSupported)PlayerPrefs.GetInt("Language", (int)LanguageManager.GetLanguage(Application.systemLanguage));
	}
}
