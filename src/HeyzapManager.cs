/*
 * Runs the Heyzap SDK for ads, leaderboards and achievements, but only on non-PC builds where the
 * HeyZap setting is on. Start initialises the SDK, registers AdListener and pre-fetches the
 * placement tags. After that, Update shows a start-of-session ad once, and shows exit
 * interstitials when MenuManager reports a screen change, spaced out by timeLastIAD. The static
 * submit methods turn PlayerManager's high scores into numbered leaderboards, and GetStringLevelID
 * maps each board number to a Heyzap level string. CheckAchievements compares stats with
 * thresholds and sends every achievement that is met in one call.
 */
using System;
using UnityEngine;

public class HeyzapManager : MonoBehaviour 
{
    // Public
    public static bool bStartVideoPlayed;

    // Private
    private const string sStartMainMenuVAD = "start_main_menu"; // Video Ad, shown when reaching Main Menu first time at the beginning.
    /// <summary>
    /// Public, unlike the other tags, so other classes can show this placement. Start fetches it,
    /// but nothing in this class shows it.
    /// </summary>
    public const string sMoreGamesButtonVAD = "more_games_button"; // Video Ad, shown when pressing More Games button (SHOWS DIALOG FIRST).
    private const string sStartMainMenuIAD = "start_main_menu_IAD"; // Only if video is not available (shown when reaching Main Menu first time at the beginning).
    private const string sExitSpellsIAD = "exit_spells"; // Shown when leaving the Spells screen.
    private const string sExitStoreIAD = "exit_store"; // Shown when leaving the Store screen.
    private const string sExitSettingsIAD = "exit_settings"; // Shown when leaving the Settings screen.
    private const string sExitHelpIAD = "exit_help"; // Shown when leaving the Help screen.
    private const string sExitPostSceneDetailsIAD = "exit_post_scene_details"; // Shown when leaving the Post Scene Details screen.
    private const string sExitPostSceneIAD = "exit_post_scene"; // Shown when leaving the Post Scene screen.

    /// <summary>
    /// Holds the Time.time of Start or of the last exit interstitial shown from the main-menu
    /// branch of Update. The post-scene interstitial shown on Loading does not update it.
    /// </summary>
    private float timeLastIAD;

    /// <summary>
    /// Runs once. On PC, or with HeyZap disabled, nothing is started or fetched, and Update and the
    /// static methods skip their Heyzap calls through the same checks.
    /// </summary>
    private void Start()
    {
        if (GameManager.isPC) return;
        if (!GameManager.settings.HeyZap) return;
        // HEYZAP INTERNAL SOCIAL/STATS + ADS
        Heyzap.start(Heyzap.FLAG_NO_OPTIONS);
        HeyzapAds.start(HeyzapAds.FLAG_NO_OPTIONS);
        // AdListener receives the state strings for every placement, and the free-gems reward is
        // granted there.
        HeyzapAds.setDisplayListener(new HeyzapAds.AdDisplayListener(AdListener));

        // Also call fetch() so the video ad will actually be loaded.
        HZVideoAd.fetch(sStartMainMenuVAD);
        // Reset on each Start, so the start ad can be shown once per start of this component.
        bStartVideoPlayed = false;
        HZVideoAd.fetch(sMoreGamesButtonVAD);

        // Also call fetch() so the interstitial ad will actually be loaded.
        HZInterstitialAd.fetch(sStartMainMenuIAD);
        // Each interstitial tag is fetched once here. Update fetches a tag again right after
        // showing it, so the next show has an ad loaded.
        HZInterstitialAd.fetch(sExitSpellsIAD);
        HZInterstitialAd.fetch(sExitStoreIAD);
        HZInterstitialAd.fetch(sExitSettingsIAD);
        HZInterstitialAd.fetch(sExitHelpIAD);
        HZInterstitialAd.fetch(sExitPostSceneDetailsIAD);
        HZInterstitialAd.fetch(sExitPostSceneIAD);

        // Also call fetch() so the incentivized ad will actually be loaded.
        HZIncentivizedAd.fetch();

        // Starts the cooldown, so exit interstitials from menu screens also wait for Update's
        // 120-second check to pass after launch.
        timeLastIAD = Time.time;
    }

    /// <summary>
    /// Maps board numbers 1 to 31 to fixed level strings. Number 1 is the overall board, and the
    /// chapter boards and then the scene boards follow from 2 on, numbered as in the submit
    /// methods. Any other number falls through every branch and returns string.Empty, which is then
    /// passed to Heyzap as the level.
    /// </summary>
    public static string GetStringLevelID(int id)
    {
        string strLevelID = string.Empty;

        if (id == 1) strLevelID = "L7S";
        else if (id == 2) strLevelID = "Ltk";
        else if (id == 3) strLevelID = "LtV";
        else if (id == 4) strLevelID = "Ltm";
        else if (id == 5) strLevelID = "L7z";
        else if (id == 6) strLevelID = "Lte";
        else if (id == 7) strLevelID = "L7U";
        else if (id == 8) strLevelID = "L79";
        else if (id == 9) strLevelID = "L7Q";
        else if (id == 10) strLevelID = "L7p";
        else if (id == 11) strLevelID = "L7u";
        else if (id == 12) strLevelID = "L7r";
        else if (id == 13) strLevelID = "L77";
        else if (id == 14) strLevelID = "L7c";
        else if (id == 15) strLevelID = "L7K";
        else if (id == 16) strLevelID = "L72";
        else if (id == 17) strLevelID = "L7M";
        else if (id == 18) strLevelID = "L7V";
        else if (id == 19) strLevelID = "L7m";
        else if (id == 20) strLevelID = "L7o";
        else if (id == 21) strLevelID = "L7k";
        else if (id == 22) strLevelID = "L7e";
        else if (id == 23) strLevelID = "L7C";
        else if (id == 24) strLevelID = "L7D";
        else if (id == 25) strLevelID = "L7G";
        else if (id == 26) strLevelID = "L74";
        else if (id == 27) strLevelID = "Lb3";
        else if (id == 28) strLevelID = "Lbt";
        else if (id == 29) strLevelID = "LbR";
        else if (id == 30) strLevelID = "Lbf";
        else if (id == 31) strLevelID = "LbN";

        return strLevelID;
    }

    //
    // Score is formatted following Time-format, so for instance, 30s = 30 score, 59s = 59 score, 1m 0s = 60 score, 1m 14s = 74 score, etc.
    // This way 0s = the BEST score, and 30s is better score than 1m 35s, etc.
    //
    public static void SubmitScore(int id, int score)
    {
        // These are the same guards as in the other entry points. Nothing is submitted on PC, with
        // HeyZap off, or with no network reachability, and nothing is kept for a later try.
        if (GameManager.isPC) return;
        if (!GameManager.settings.HeyZap) return;
        if (Application.internetReachability == NetworkReachability.NotReachable) return;

        // Zero and negative scores are dropped here, so empty stats never post to a board.
        if (score <= 0) return;

        // The score is sent as the integer and as a label formatted with "N0" under the English
        // culture. For example, 12345 is sent with the label "12,345" whatever the player's
        // language. The third argument is the level string for board id.
        Heyzap.submitScore(score, score.ToString("N0", LanguageManager.GetCultureInfo(LanguageManager.eLanguageSupported.English)), GetStringLevelID(id));
    }

    //
    // scene param: 0..30
    //
    public static void SubmitLeaderboards(int scene)
    {
        // Posts three scores: the overall total, the board of the scene's chapter, and the scene's
        // own board. SubmitScore repeats the guards and skips any score that is zero.
        if (GameManager.isPC) return;
        if (!GameManager.settings.HeyZap) return;
        if (Application.internetReachability == NetworkReachability.NotReachable) return;

        PlayerManager.CStats stats = PlayerManager.GetStats();

        // MAIN LEADERBOARD (all chapters)
        int overallScore = 0;
        // The overall score is the sum of every chapter high score, recomputed from stats on each
        // call.
        for (int i = 0; i < GameManager.maxChapters; i++) overallScore += stats.GetHighScoreChapter(i);
        SubmitScore(1, overallScore);

        // CHAPTER LEADERBOARD
        int chapter = scene / (GameManager.maxScenes / GameManager.maxChapters);       
        SubmitScore(chapter + 2 , stats.GetHighScoreChapter(chapter));

        // SCENE LEADERBOARD
        SubmitScore(scene + GameManager.maxChapters + 2, stats.GetHighScoreScene(scene));
    }

    /// <summary>
    /// Posts every board in turn: the overall total, each chapter, then each scene, numbered as in
    /// SubmitLeaderboards. Each SubmitScore call checks the guards and the zero score again.
    /// </summary>
    public static void SubmitAllLeaderboards()
    {
        if (GameManager.isPC) return;
        if (!GameManager.settings.HeyZap) return;
        if (Application.internetReachability == NetworkReachability.NotReachable) return;

        PlayerManager.CStats stats = PlayerManager.GetStats();

        // MAIN LEADERBOARD (all chapters) AND CHAPTERS LEADERBOARDS
        int overallScore = 0;
        // Chapter scores are read twice, once for the total and once per board, and the total is
        // posted before any chapter board.
        for (int i = 0; i < GameManager.maxChapters; i++)
        {
            overallScore += stats.GetHighScoreChapter(i);
        }
        SubmitScore(1, overallScore);

        for (int i = 0; i < GameManager.maxChapters; i++)
        {
            int score = stats.GetHighScoreChapter(i);
            SubmitScore(i+2, score);
        }

        // SCENES LEADERBOARDS
        for (int i = 0; i < GameManager.maxScenes; i++)
        {
            int score = stats.GetHighScoreScene(i);
            SubmitScore(i + GameManager.maxChapters + 2, score);
        }
    }

    /// <summary>
    /// Checks every achievement's condition on each call and collects the met ones. A met
    /// achievement is marked in stats and sent again every time, whether or not it was sent before.
    /// </summary>
    public static void CheckAchievements()
    {
        if (GameManager.isPC) return;
        if (!GameManager.settings.HeyZap) return;
        if (Application.internetReachability == NetworkReachability.NotReachable) return;

        PlayerManager.CStats stats = PlayerManager.GetStats();

        // CHECK ACHIEVEMENTS TO UNLOCK

        int i2 = 0;

        // Sized for the case where every achievement is met. i2 counts the filled slots and is
        // also the next write index.
        string[] achievToUnlock = new string[(int)PlayerManager.eAchievements.Total];

        for (int i = 0; i < (int)PlayerManager.eAchievements.Total; i++)
        {
            switch ((PlayerManager.eAchievements)i)
            {
                // Kill and gem thresholds use >=, so exactly 500 zombies meets ZombieKiller.
                // Higher tiers are checked separately, so one call can add several tiers.
                case PlayerManager.eAchievements.ZombieKiller: if (stats.GetKilledZombiesAch() >= 500) { stats.SetUnlockedAchievement(i, true, true); achievToUnlock[i2] = "1Uo"; i2++; } break;
                case PlayerManager.eAchievements.ZombieDestroyer: if (stats.GetKilledZombiesAch() >= 1000) { stats.SetUnlockedAchievement(i, true, true); achievToUnlock[i2] = "1UC"; i2++; } break;
                case PlayerManager.eAchievements.ZombieTerror: if (stats.GetKilledZombiesAch() >= 5000) { stats.SetUnlockedAchievement(i, true, true); achievToUnlock[i2] = "1UG"; i2++; } break;
                case PlayerManager.eAchievements.ZombieTerminator: if (stats.GetKilledZombiesAch() >= 25000) { stats.SetUnlockedAchievement(i, true, true); achievToUnlock[i2] = "1ni"; i2++; } break;
                                                                                                    
                case PlayerManager.eAchievements.MonsterKiller: if (stats.GetKilledMonstersAch() >= 100) { stats.SetUnlockedAchievement(i, true, true); achievToUnlock[i2] = "1n3"; i2++; } break;
                case PlayerManager.eAchievements.MonsterTerminator: if (stats.GetKilledMonstersAch() >= 500) { stats.SetUnlockedAchievement(i, true, true); achievToUnlock[i2] = "1ng"; i2++; } break;
                                                                                                     
                case PlayerManager.eAchievements.WitchKiller: if (stats.GetKilledWitchesAch() >= 100) { stats.SetUnlockedAchievement(i, true, true); achievToUnlock[i2] = "1nt"; i2++; } break;
                case PlayerManager.eAchievements.WitchTerminator: if (stats.GetKilledWitchesAch() >= 500) { stats.SetUnlockedAchievement(i, true, true); achievToUnlock[i2] = "1n8"; i2++; } break;

                // Met only while the current scene is Sandbox, so the result depends on when the
                // call is made.
                case PlayerManager.eAchievements.TrainingDay: if (GameManager.sceneData.scene == SceneData.eScene.Sandbox) { stats.SetUnlockedAchievement(i, true, true); achievToUnlock[i2] = "1UV"; i2++; } break;
                case PlayerManager.eAchievements.OnTheWay: if (stats.GetUnlockedScene((int)SceneData.eScene.Scene_I) == true) { stats.SetUnlockedAchievement(i, true, true); achievToUnlock[i2] = "1Um"; i2++; } break;
                // Survivor needs every scene from Scene_I through Scene_V unlocked. The loop stops
                // at the first locked one.
                case PlayerManager.eAchievements.Survivor: { bool bCompleted = true; for (SceneData.eScene j = SceneData.eScene.Scene_I; j <= SceneData.eScene.Scene_V; j++) { if (stats.GetUnlockedScene((int)j) == false) { bCompleted = false; break; } } if (bCompleted) { stats.SetUnlockedAchievement(i, true, true); achievToUnlock[i2] = "1UD"; i2++; } } break;
                // ZombieAwakening needs three things at the time of the call: Scene_I through
                // Scene_XXIV unlocked, the current scene being Scene_XXV, and
                // ChallengesManager.bChallengesFulfilled set.
                case PlayerManager.eAchievements.ZombieAwakening: { bool bCompleted = true; for (SceneData.eScene j = SceneData.eScene.Scene_I; j <= SceneData.eScene.Scene_XXIV; j++) { if (stats.GetUnlockedScene((int)j) == false) { bCompleted = false; break; } } if (bCompleted && GameManager.sceneData.scene == SceneData.eScene.Scene_XXV && ChallengesManager.bChallengesFulfilled) { stats.SetUnlockedAchievement(i, true, true); achievToUnlock[i2] = "1nz"; i2++; } } break;
                                                                                                                                                                                                                                                                                                                                                  
                case PlayerManager.eAchievements.Chest: if (stats.GetGems() >= 1000) { stats.SetUnlockedAchievement(i, true, true); achievToUnlock[i2] = "1Uk"; i2++; } break;
                case PlayerManager.eAchievements.Loaded: if (stats.GetGems() >= 5000) { stats.SetUnlockedAchievement(i, true, true); achievToUnlock[i2] = "1U4"; i2++; } break;
                case PlayerManager.eAchievements.Rich: if (stats.GetGems() >= 10000) { stats.SetUnlockedAchievement(i, true, true); achievToUnlock[i2] = "1nf"; i2++; } break;
                case PlayerManager.eAchievements.TheRichest: if (stats.GetGems() >= 20000) { stats.SetUnlockedAchievement(i, true, true); achievToUnlock[i2] = "1nS"; i2++; } break;
                                                                                                      
                // Each wizard tier needs just one unlocked spell whose spellData level equals the
                // tier value, 2 to 5. The loop starts at Force and stops at the first match.
                case PlayerManager.eAchievements.WizardTrainee: { bool bCompleted = false; for (PlayerManager.eSpells j = PlayerManager.eSpells.Force; j < PlayerManager.eSpells.Total; j++) { if (PlayerManager.spellData[(int)j].level == 2) { if (stats.GetUnlockedSpell((int)j) == true) { bCompleted = true; break; } } } if (bCompleted) { stats.SetUnlockedAchievement(i, true, true); achievToUnlock[i2] = "1Ue"; i2++; } } break;
                case PlayerManager.eAchievements.Wizard: { bool bCompleted = false; for (PlayerManager.eSpells j = PlayerManager.eSpells.Force; j < PlayerManager.eSpells.Total; j++) { if (PlayerManager.spellData[(int)j].level == 3) { if (stats.GetUnlockedSpell((int)j) == true) { bCompleted = true; break; } } } if (bCompleted) { stats.SetUnlockedAchievement(i, true, true); achievToUnlock[i2] = "1nR"; i2++; } } break;
                case PlayerManager.eAchievements.WizardMaster: { bool bCompleted = false; for (PlayerManager.eSpells j = PlayerManager.eSpells.Force; j < PlayerManager.eSpells.Total; j++) { if (PlayerManager.spellData[(int)j].level == 4) { if (stats.GetUnlockedSpell((int)j) == true) { bCompleted = true; break; } } } if (bCompleted) { stats.SetUnlockedAchievement(i, true, true); achievToUnlock[i2] = "1nN"; i2++; } } break;
                case PlayerManager.eAchievements.KeeperOfMagic: { bool bCompleted = false; for (PlayerManager.eSpells j = PlayerManager.eSpells.Force; j < PlayerManager.eSpells.Total; j++) { if (PlayerManager.spellData[(int)j].level == 5) { if (stats.GetUnlockedSpell((int)j) == true) { bCompleted = true; break; } } } if (bCompleted) { stats.SetUnlockedAchievement(i, true, true); achievToUnlock[i2] = "1nd"; i2++; } } break;
            }
        }

        // Copies the filled prefix into an array of exactly i2 entries, so the SDK gets no null
        // slots. With nothing met, an empty array is sent.
        string[] temp = new string[i2];
        for (int i = 0; i < i2; i++)
        {
            temp[i] = achievToUnlock[i];
        }

        // Submit achievements to unlock:

        Heyzap.unlockAchievements(temp);
    }

    //
    // You can use this list to know what's doing the ad.
    //
    private void AdListener(string adState, string tag) 
    {
        if (adState.Equals("show"))
        {
        }

        if (adState.Equals("hide"))
        {
        }

        if (adState.Equals("click"))
        {
        }

        if (adState.Equals("failed"))
        {
        }

        if (adState.Equals("available"))
        {
        }

        if (adState.Equals("fetch_failed"))
        {
        }

        // This is the only state acted on. A completed rewarded ad grants 100 gems, saves at once
        // so the reward persists, opens the FreeGems dialog and logs an analytics event. The tag
        // argument is not checked.
        if (adState.Equals("incentivized_result_complete"))
        {
            PlayerManager.GetStats().AddGems(100); // EARN A FREE AMOUNT OF GEMS

            GameManager.SaveGameData();

            MenuManager.SetCurrentDialog(MenuManager.eDialog.FreeGems);

            GA.API.Design.NewEvent("Game:PressFreeGemsSuccessful");
        }

        if (adState.Equals("incentivized_result_incomplete"))
        {
        }
    }

    //
    // SHOW ADS
    //
    void Update()
    {
        // These guards run every frame. bNoAds stops every ad shown here, even though Start has
        // already fetched them.
        if (GameManager.isPC) return;
        if (!GameManager.settings.HeyZap) return;
        if (GameManager.settings.bNoAds) return;

        // The start ad waits for all of these: a launch that is not the first, the main menu, and
        // IABPluginManager.IsQueryReady() returning true.
        if (bStartVideoPlayed == false && GameManager.bFirstTimeLaunched == false && GameManager.OnMainMenu() && IABPluginManager.IsQueryReady())
        {
            // systemMemorySize is in megabytes, so devices under 512 MB get the interstitial
            // instead of the video. It is shown without an availability check and the flag is set
            // at once, so it is attempted only once.
            if (SystemInfo.systemMemorySize < 512)
            {
                HZInterstitialAd.show(sStartMainMenuIAD);
                HZInterstitialAd.fetch(sStartMainMenuIAD);

                bStartVideoPlayed = true;
            }
            else
            {
                // The video is shown only when it is loaded. Otherwise the flag stays false and
                // the check repeats next frame.
                if (HZVideoAd.isAvailable(sStartMainMenuVAD))
                {
                    HZVideoAd.show(sStartMainMenuVAD);

                    bStartVideoPlayed = true;
                }
            }
        }

        // Screen-change ads fire only on the frame MenuManager reports a change, so each change is
        // handled once.
        if (MenuManager.IsScreenChangedLastFrame())
        {
            if (MenuManager.currentScreen == MenuManager.eMenuScreen.Loading)
            {
                // Loading the scene named by GetSceneLoadName(27) shows nothing. Any other load
                // coming from PostScene shows the post-scene interstitial, with no cooldown check
                // and without resetting timeLastIAD.
                if (MenuManager.sceneNameToLoad != GameManager.GetSceneLoadName(27))
                {
                    switch (MenuManager.previousScreen)
                    {
                        case MenuManager.eMenuScreen.PostScene: HZInterstitialAd.show(sExitPostSceneIAD); HZInterstitialAd.fetch(sExitPostSceneIAD); break;
                    }
                }
                else
                {
                }
            }
            else if (GameManager.OnMainMenu())
            {
                // Menu exit interstitials need more than 120 seconds since timeLastIAD, as
                // measured by GameManager.TimePassed. Only Spells, Store, Settings and GameHelp
                // show one and reset the timer; every other previous screen leaves the timer
                // running.
                if (GameManager.TimePassed(timeLastIAD) > 120.0f)
                {
                    switch (MenuManager.previousScreen)
                    {
                        case MenuManager.eMenuScreen.Main: break; 
                        case MenuManager.eMenuScreen.Game: break;
                        case MenuManager.eMenuScreen.Leaderboards: break; // Overlay            
                        case MenuManager.eMenuScreen.Achievements: break; // Overlay  
                        // Show and then fetch, so the same tag is reloaded for the next exit.
                        case MenuManager.eMenuScreen.Spells: HZInterstitialAd.show(sExitSpellsIAD); HZInterstitialAd.fetch(sExitSpellsIAD); timeLastIAD = Time.time; break;
                        case MenuManager.eMenuScreen.ChapterSel: break;
                        case MenuManager.eMenuScreen.SceneSel: break;
                        case MenuManager.eMenuScreen.Store: HZInterstitialAd.show(sExitStoreIAD); HZInterstitialAd.fetch(sExitStoreIAD); timeLastIAD = Time.time; break;
                        case MenuManager.eMenuScreen.Settings: HZInterstitialAd.show(sExitSettingsIAD); HZInterstitialAd.fetch(sExitSettingsIAD); timeLastIAD = Time.time; break;
                        case MenuManager.eMenuScreen.GameHelp: HZInterstitialAd.show(sExitHelpIAD); HZInterstitialAd.fetch(sExitHelpIAD); timeLastIAD = Time.time; break;
                        case MenuManager.eMenuScreen.Loading: break;
                        case MenuManager.eMenuScreen.PreScene: break;
                        case MenuManager.eMenuScreen.PostScene: break; 
                        case MenuManager.eMenuScreen.PostSceneDetails: break;
                        case MenuManager.eMenuScreen.Pause: break; // Overlay
                    }              
                }
            }
        }
    }
}
