/*
 * Stores all on-screen text for five languages in a static jagged table that Start fills once, and
 * hands entries out upper-cased through GetString. The outer index is an eLanguageSupported value
 * and the inner index an eStrings value, so both enums double as array indices and their member
 * order fixes where each text lives. Start also builds one CultureInfo per language in the same
 * order. GetString, GetCurrentCultureInfo and GetCultureInfo read these shared statics, so some
 * instance's Start must run before any of them. The current language is read on every call from
 * GameManager.settings.language, and GetLanguage maps a device SystemLanguage onto the supported
 * set, falling back to English.
 */
using UnityEngine;
using System.Globalization;

/// <summary>
/// Derives from MonoBehaviour, so the table is filled when Unity calls Start on an enabled instance
/// placed in a scene. Every other member is static and is used without a reference to that
/// instance. The data outlives the component: static fields keep their arrays after the object is
/// destroyed or another scene loads. A second instance's Start builds fresh arrays and replaces the
/// references, and after that all lookups read the new copies.
/// </summary>
public class LanguageManager : MonoBehaviour
{
    /// <summary>
    /// Each value is both a row of stringStore and a slot of cultureInfo: English 0, French 1,
    /// Italian 2, German 3, Spanish 4. Start fills its blocks with the literal indices 0 to 4 in
    /// this order. If these members are reordered without reordering those blocks and cultures,
    /// French would, for example, select the Italian row.
    /// </summary>
    public enum eLanguageSupported
    {
        /// <summary>
        /// English has value 0, the default of the enum type. A default(eLanguageSupported) or a
        /// never-assigned field of this type therefore selects English, and English is also the
        /// fallback GetLanguage returns for an unmatched device language.
        /// </summary>
        English,
        French,
        Italian,
        German,
        Spanish,
        /// <summary>
        /// Stays last so that its value, 5, counts the languages above it; it is a bound, not a
        /// language. Passing it to GetCultureInfo, or having it as the current language, indexes
        /// one past the end of the five-slot arrays and throws IndexOutOfRangeException. Start
        /// sizes those arrays with the literal 5 rather than with this value, so a new language
        /// needs the enum, both sizes, the loop bound, a culture and a full block of strings
        /// changed together.
        /// </summary>
        MaxLanguages
    };
    
    #region ENUMERANDS

    /// <summary>
    /// Identifies one piece of text. Its integer value is the column in every language row of
    /// stringStore. Values run implicitly from 0 (Wave) upward in declaration order, and the blank
    /// lines between groups do not skip numbers. Start assigns each entry by name, so inserting a
    /// member only shifts later numbers without mismatching any text. Every language block must
    /// then assign the new id, or that slot stays null in the rows that skip it.
    /// </summary>
    public enum eStrings
    {
        /// <summary>
        /// Its text ends with a space in each of the five blocks ("Wave ", "Vague ", "Ondata ",
        /// "Horde ", "Horda "). Anything appended directly after it therefore stays separated. In
        /// English, GetString returns "WAVE ", and appending 3 gives "WAVE 3".
        /// </summary>
        Wave,
        /// <summary>
        /// A one-letter short form whose letter differs by language: W, V, O, H and H in block
        /// order. German and Spanish therefore show the same letter.
        /// </summary>
        W,
        /// <summary>
        /// The texts for this short label vary in length, from the three letters of "Unw" in
        /// English to seven in French and Italian. Any space reserved for it has to fit the longest
        /// of the five, not the English one.
        /// </summary>
        Unwounded,
        Loading,
        Leaderboards,
        Achievements,
        Spells,
        Play,
        Store,
        Settings,
        GameHelp,
        Replay,
        Exit,
        NextScene,
        MoreGames,
        /// <summary>
        /// Each language's text has a fixed line break and a {0} slot, for example "Watch
        /// Video\n{0} Free Gems". GetString turns the English one into "WATCH VIDEO\n{0} FREE
        /// GEMS"; braces and digits have no case, so a later format call still finds the slot.
        /// Formatting with 50 gives a second line of "50 FREE GEMS".
        /// </summary>
        FreeGems,

        Language,
        /// <summary>
        /// The five language names from English to Spanish follow the order of eLanguageSupported.
        /// The arithmetic (eStrings)((int)eStrings.English + (int)lang) therefore reaches the name
        /// for lang: German, value 3, lands on eStrings.German. This holds only while the five stay
        /// contiguous and in that order. Each block writes its own wording of every name, so the
        /// text shown for a language depends on the current language, not on the language named.
        /// </summary>
        English,
        French,
        Italian,
        German,
        Spanish,
        ZombieFont,
        WideAngleView,
        VisualQuality,
        /// <summary>
        /// Low, Medium and High are single shared entries, not one set per setting. Any option that
        /// shows a level name gets the same three words, and they follow the order low to high in
        /// the enum.
        /// </summary>
        Low,
        Medium,
        High,
        PhysicsQuality,
        SoundVolume,
        AmbientSound,
        HeartAndBreathing,

        /// <summary>
        /// The stat labels from Score to GamePaused carry no {0} slot in any language. Numbers are
        /// never placed inside these texts by formatting, and a value shown beside one has to be
        /// added separately.
        /// </summary>
        Score,
        HighScore,
        FinalScore,
        SceneStats,
        WavesCompleted,
        MaxWavesUnwounded,
        TotalKilled,
        KilledZombies,
        KilledMonsters,
        KilledWitches,
        SpellsUsed,
        LifeLost,
        ForceUsed,
        PotionsCollected,
        LifeCollected,
        ForceCollected,
        Gems,
        GemsCollected,
        TotalGems,
        GamePaused,

        Select,
        BuyToUnlockChapter,
        BuyToUnlockScene,
        Purchased,
        PlaySandbox,
	
        /// <summary>
        /// Controls through Credits are section headings, and Rule and Tip are the singular forms
        /// of Rules and Tips. Each singular can stand as a prefix for one numbered entry among
        /// Rule1..Rule10 or Tip1..Tip10.
        /// </summary>
        Controls,
        Rules,
        Rule,
        Tips,
        Tip,
        Credits,
        /// <summary>
        /// Each gesture name is followed directly by its Desc entry, so adding 1 to a gesture's
        /// value reaches its description; (int)eStrings.TapZombie + 1 equals
        /// (int)eStrings.TapZombieDesc. LifeBar, ForceBar and CrystalBall break that pattern
        /// because no Desc entry follows them, while TapBars and TapBarsDesc resume it.
        /// </summary>
        TapZombie,
        TapZombieDesc,
        Slide1Finger,
        Slide1FingerDesc,
        HoldZombie,
        HoldZombieDesc,
        TapItem,
        TapItemDesc,
        Slide2Fingers,
        Slide2FingersDesc,
        LifeBar,
        ForceBar,
        CrystalBall,
        TapBars,
        TapBarsDesc,

        /// <summary>
        /// The ten store item names from RemoveAds to UnlockAll are mirrored, in the same order, by
        /// the ten Desc entries that follow them. Adding 10 to a name's value therefore reaches its
        /// description, for example RemoveAds + 10 gives RemoveAdsDesc. This offset breaks if a
        /// member is added to only one of the two runs.
        /// </summary>
        RemoveAds,
        GemsDoubler,
        SmallGemsPack,
        MediumGemsPack,
        LargeGemsPack,
        HugeGemsPack,
        SuperGemsPack,
        UnlockAllChapters,
        UnlockAllSpells,
        UnlockAll,

        /// <summary>
        /// In every language, the five gem pack descriptions are the same sentence with one {0}
        /// slot. The pack size is not written into the text and comes entirely from whatever
        /// argument formats it. Rewording one pack means changing only its own line in each block.
        /// </summary>
        RemoveAdsDesc,
        GemsDoublerDesc,
        SmallGemsPackDesc,
        MediumGemsPackDesc,
        LargeGemsPackDesc,
        HugeGemsPackDesc,
        SuperGemsPackDesc,
        UnlockAllChaptersDesc,
        UnlockAllSpellsDesc,
        UnlockAllDesc,

        /// <summary>
        /// The twelve spell names from Force to ForceShield are mirrored, in the same order, by the
        /// twelve Desc entries that follow, so name + 12 is the description. Force (value n) plus
        /// 12 lands on ForceDesc, and ForceShield plus 12 on ForceShieldDesc.
        /// </summary>
        Force,
        FireBall,
        FireWall,
        LightningBall,
        LightningBolt,
        RainbowBall,
        Whirlwind,
        BlackHole,
        Slowdown,
        Paralysis,
        Shield,
        ForceShield,

        /// <summary>
        /// Only SlowdownDesc, ParalysisDesc, ShieldDesc and ForceShieldDesc have a {0} slot for a
        /// number of seconds; the other eight descriptions have none. String.Format ignores unused
        /// arguments, so formatting one of those eight with a duration leaves its text unchanged. A
        /// format call on one of the four with no argument throws FormatException.
        /// </summary>
        ForceDesc,
        FireBallDesc,
        FireWallDesc,
        LightningBallDesc,
        LightningBoltDesc,
        RainbowBallDesc,
        WhirlwindDesc,
        BlackHoleDesc,
        SlowdownDesc,
        ParalysisDesc,
        ShieldDesc,
        ForceShieldDesc,
        /// <summary>
        /// Five contiguous levels. The arithmetic (int)eStrings.SpellLevelI + k reaches level k + 1
        /// for k from 0 to 4, for example k = 2 gives SpellLevelIII. Any larger k runs into
        /// DialogAuxSpell.
        /// </summary>
        SpellLevelI,
        SpellLevelII,
        SpellLevelIII,
        SpellLevelIV,
        SpellLevelV,

        /// <summary>
        /// The three DialogAux nouns are stored in lower case and match the "this {0}" wording of
        /// DialogUnlockWithGems. GetString upper-cases its result, so their stored case never
        /// reaches the caller through it.
        /// </summary>
        DialogAuxSpell,
        DialogAuxChapter,
        DialogAuxScene,
        DialogBackToMenu,
        DialogReplayScene,
        DialogNotEnoughGems,
        /// <summary>
        /// Every language's text has both a {0} and a {1} slot. Numbered slots let each translation
        /// place them freely; German and Italian, for instance, put a line break around {0}.
        /// Upper-casing applies only to the template GetString returns. An argument formatted in
        /// later keeps its own case, so a noun inserted as {0} shows in capitals only if it also
        /// came through GetString.
        /// </summary>
        DialogUnlockWithGems,
        DialogExitGame,
        DialogNoVideosAvailable,
        DialogRateGame,
        DialogFreeGems,
        DialogYouAreOffline,

        /// <summary>
        /// ChapterI..ChapterV and TheVillage..TheDungeons are two parallel runs of five, so chapter
        /// c (0 to 4) has label ChapterI + c and place TheVillage + c. With c = 3 these give
        /// ChapterIV and TheCave.
        /// </summary>
        ChapterI,
        ChapterII,
        ChapterIII,
        ChapterIV,
        ChapterV,

        TheVillage,
        TheCemetery,
        TheForest,
        TheCave,
        TheDungeons,

        /// <summary>
        /// Twenty-five contiguous scene labels, so SceneI + s reaches scene s + 1 for s from 0 to
        /// 24. With s = 24 this gives SceneXXV; s = 25 would land on VillageI.
        /// </summary>
        SceneI,
        SceneII,
        SceneIII,
        SceneIV,
        SceneV,
        SceneVI,
        SceneVII,
        SceneVIII,
        SceneIX,
        SceneX,
        SceneXI,
        SceneXII,
        SceneXIII,
        SceneXIV,
        SceneXV,
        SceneXVI,
        SceneXVII,
        SceneXVIII,
        SceneXIX,
        SceneXX,
        SceneXXI,
        SceneXXII,
        SceneXXIII,
        SceneXXIV,
        SceneXXV,

        /// <summary>
        /// Twenty-five titles in the order of SceneI..SceneXXV, five per place in the order of
        /// TheVillage..TheDungeons. For scene index s from 0 to 24, VillageI + s gives its title
        /// and TheVillage + s / 5 its place. With s = 7, the integer division 7 / 5 is 1, which
        /// reaches CemeteryIII and TheCemetery.
        /// </summary>
        VillageI,
        VillageII,
        VillageIII,
        VillageIV,
        VillageV,
        CemeteryI,
        CemeteryII,
        CemeteryIII,
        CemeteryIV,
        CemeteryV,
        ForestI,
        ForestII,
        ForestIII,
        ForestIV,
        ForestV,
        CaveI,
        CaveII,
        CaveIII,
        CaveIV,
        CaveV,
        DungeonsI,
        DungeonsII,
        DungeonsIII,
        DungeonsIV,
        DungeonsV,

        /// <summary>
        /// In all five blocks, each challenge text has exactly one {0} slot for its target number.
        /// In English, ChgKillZombies formatted after GetString with 40 reads "KILL 40 ZOMBIES".
        /// </summary>
        ChgStayAlive,
        ChgStayUnwounded,
        ChgKillZombies,
        ChgKillMonsters,
        ChgKillWitches,
        ChgKillZombiesUnwounded,
        ChgKillZombiesForce,
        ChgKillZombiesSpells,
        ChgKillZombiesDragging,
        ChgKillZombiesAttacking,
        ChgKillZombiesEating,
        ChgKillMonstersAttacking,
        ChgKillWitchesAttacking,
        ChgHitZombies,
        ChgHitZombiesHead,
        ChgGetZombiesEating,
        ChgCollectPotions,
        ChgCollectLife,
        ChgCollectForce,
        ChgCollectGems,
        /// <summary>
        /// ChgLoseMaxLife, ChgUseMaxForce and ChgUseMaxSpells state a "less than" limit. In
        /// English, French, Italian and Spanish they also refer back to the challenges above them;
        /// the German texts give only the limit. The numbers in the wording come from the format
        /// argument.
        /// </summary>
        ChgLoseMaxLife,
        ChgUseMaxForce,
        ChgUseMinSpells,
        ChgUseMaxSpells,
        ChgGetStars,
        ChgGetScore,

        /// <summary>
        /// The five advantage labels in this run are short and several have fixed line breaks. The
        /// number of lines differs by language: French AdvForceCost spans three lines where English
        /// spans two.
        /// </summary>
        AdvResistance,
        AdvForceCost,
        AdvMorePotions,
        AdvRecoverFaster,
        AdvHitHarder,
        /// <summary>
        /// These status messages carry no slot, except UnwoundedXWavesMessage, which has {0}. They
        /// can be shown as returned by GetString without any format call.
        /// </summary>
        TheyAreComingMessage,
        YouAreDeadMessage,
        StillAliveMessage,
        FinalWaveMessage,
        SuccessMessage,
        FailureMessage,
        /// <summary>
        /// In every block, the short variant equals the part of the long message after its line
        /// break. In English, the long one is "Congratulations!\n" followed by the short text.
        /// </summary>
        NewHigScoreMessage,
        NewHigScoreShortMessage,
        Got1StarMessage,
        Got2StarsMessage,
        Got3StarsMessage,
        MonsterIsComingMessage,
        WitchIsComingMessage,
        Unwounded1WaveMessage,
        /// <summary>
        /// Unwounded1WaveMessage has no slot and covers one wave; this entry's {0} holds the wave
        /// count. In English, formatting with 4 after GetString gives "AMAZING!\nYOU'VE 4 WAVES
        /// WITHOUT BEING WOUNDED!".
        /// </summary>
        UnwoundedXWavesMessage,

        /// <summary>
        /// In every block, the fulfilled and failed texts end with "\n" and
        /// NextSceneUnlockedMessage starts with "\n". Joined in that order, the two breaks meet and
        /// leave one empty line between the two messages.
        /// </summary>
        ChallengeFulfilledMessage,
        ChallengeFailedMessage,
        NextSceneUnlockedMessage,
        TrainingDungeon,
        YouAreInvisible,

        /// <summary>
        /// FirstMsg1 and FirstMsg2, Rule1..Rule10, Tip1..Tip10 and Credits1..Credits9 are
        /// contiguous runs. Rule1 + k reaches rule k + 1 for k from 0 to 9, and the same holds for
        /// Tip1. Credits1 + k reaches credit line k + 1 for k from 0 to 8.
        /// </summary>
        FirstMsg1,
        FirstMsg2,
        Rule1,
        Rule2,
        Rule3,
        Rule4,
        Rule5,
        Rule6,
        Rule7,
        Rule8,
        Rule9,
        Rule10,
        Tip1,
        Tip2,
        Tip3,
        Tip4,
        Tip5,
        Tip6,
        Tip7,
        Tip8,
        Tip9,
        Tip10,
        Credits1,
        Credits2,
        Credits3,
        Credits4,
        Credits5,
        Credits6,
        Credits7,
        Credits8,
        Credits9,
        TryThis,

        /// <summary>
        /// The last member: its value counts the ids above it and sizes each language row in Start.
        /// An id added above it gets a slot automatically. Used itself as an id in GetString, it
        /// reads one past the end of the row and throws IndexOutOfRangeException.
        /// </summary>
        MaxStringsPerLanguage
    };

    #endregion

    /// <summary>
    /// One culture per language, indexed by eLanguageSupported. Start allocates and fills it, and
    /// it stays null until then; GetString's ToUpper and both culture getters read it.
    /// </summary>
    private static CultureInfo[]   cultureInfo;
    /// <summary>
    /// Indexed [language][id]: five rows, each as long as MaxStringsPerLanguage. A slot Start does
    /// not assign stays null, and GetString returns that null unchanged.
    /// </summary>
    private static string[][]         stringStore;

    /// <summary>
    /// Builds both static tables from scratch on every call. Unity runs Start on an enabled
    /// component before its first Update, after the Awake of all objects in the same scene. Code
    /// that calls GetString from any Awake, or from a Start that runs earlier, sees null arrays and
    /// throws NullReferenceException. The blocks after the allocation each set lang and then write
    /// that row by name.
    /// </summary>
    private void Start()
    {
        // The size 5 equals the number of real members of eLanguageSupported. Slot i must hold the
        // culture for the language whose value is i.
        cultureInfo = new CultureInfo[5];
        // Each culture's region part affects number and date formatting for callers of
        // GetCultureInfo. With fr-FR, 1.5 formats as "1,5", while en-US gives "1.5".
        cultureInfo[0] = new CultureInfo("en-US");
        cultureInfo[1] = new CultureInfo("fr-FR");
        cultureInfo[2] = new CultureInfo("it-IT");
        cultureInfo[3] = new CultureInfo("de-DE");
        cultureInfo[4] = new CultureInfo("es-ES");

        // Every row is created before any block runs, so the assignments below never meet a null
        // row. All slots start as null.
        stringStore = new string[5][];
        for (int i = 0; i < 5; ++i)
        {
            // Sizing each row from the enum's end marker gives every language room for every id. A
            // new id needs no change here.
            stringStore[i] = new string[(int)eStrings.MaxStringsPerLanguage];
        }

        #region STRINGS

        #region ENG STRINGS

        // The same variable selects the row for every block and is reassigned before each one, so
        // each assignment goes to the row named by the latest value. Moving a block without its
        // own lang assignment writes its texts into another language's row. Row 0 must be English
        // to match eLanguageSupported.English.
        int lang = 0;

        // The enum cast picks the column, so the order of lines within a block does not matter. A
        // slot written twice keeps only the later value.
        stringStore[lang][(int)eStrings.Wave] = "Wave ";
        stringStore[lang][(int)eStrings.W] = "W";
        stringStore[lang][(int)eStrings.Unwounded] = "Unw";
        stringStore[lang][(int)eStrings.Loading] = "Loading...";
        stringStore[lang][(int)eStrings.Leaderboards] = "Leaderboards";
        stringStore[lang][(int)eStrings.Achievements] = "Achievements";
        stringStore[lang][(int)eStrings.Spells] = "Spells";
        stringStore[lang][(int)eStrings.Play] = "Play";
        stringStore[lang][(int)eStrings.Store] = "Store";
        stringStore[lang][(int)eStrings.Settings] = "Settings";
        stringStore[lang][(int)eStrings.GameHelp] = "Help";
        stringStore[lang][(int)eStrings.Replay] = "Replay";
        stringStore[lang][(int)eStrings.Exit] = "Exit";
        stringStore[lang][(int)eStrings.NextScene] = "Next Scene";
        stringStore[lang][(int)eStrings.MoreGames] = "More Games";
        // Fixed "\n" line breaks are part of the stored text. Each translation places its own
        // breaks, so line layout comes from the text itself, not from wrapping done here.
        stringStore[lang][(int)eStrings.FreeGems] = "Watch Video\n{0} Free Gems";

        stringStore[lang][(int)eStrings.Language] = "Language";
        stringStore[lang][(int)eStrings.English] = "English";
        stringStore[lang][(int)eStrings.French] = "French";
        stringStore[lang][(int)eStrings.Italian] = "Italian";
        stringStore[lang][(int)eStrings.German] = "German";
        stringStore[lang][(int)eStrings.Spanish] = "Spanish";
        stringStore[lang][(int)eStrings.ZombieFont] = "Zombie Font";
        stringStore[lang][(int)eStrings.WideAngleView] = "Wide Angle View";
        stringStore[lang][(int)eStrings.VisualQuality] = "Visual Quality";
        stringStore[lang][(int)eStrings.Low] = "Low";
        stringStore[lang][(int)eStrings.Medium] = "Medium";
        stringStore[lang][(int)eStrings.High] = "High";
        stringStore[lang][(int)eStrings.PhysicsQuality] = "Physics Quality";
        stringStore[lang][(int)eStrings.SoundVolume] = "Sound Volume";
        stringStore[lang][(int)eStrings.AmbientSound] = "Ambient Sound";
        stringStore[lang][(int)eStrings.HeartAndBreathing] = "Heart and Breathing";

        stringStore[lang][(int)eStrings.Score] = "Score";
        stringStore[lang][(int)eStrings.HighScore] = "High Score";
        stringStore[lang][(int)eStrings.FinalScore] = "Final Score";
        stringStore[lang][(int)eStrings.SceneStats] = "Scene Stats";
        stringStore[lang][(int)eStrings.WavesCompleted] = "Waves Completed";
        stringStore[lang][(int)eStrings.MaxWavesUnwounded] = "Max Waves Unwounded";
        stringStore[lang][(int)eStrings.TotalKilled] = "Total Killed";
        stringStore[lang][(int)eStrings.KilledZombies] = "Killed Zombies";
        stringStore[lang][(int)eStrings.KilledMonsters] = "Killed Monsters";
        stringStore[lang][(int)eStrings.KilledWitches] = "Killed Witches";
        stringStore[lang][(int)eStrings.SpellsUsed] = "Spells Used";
        stringStore[lang][(int)eStrings.LifeLost] = "Life Lost";
        stringStore[lang][(int)eStrings.ForceUsed] = "Force Used";
        stringStore[lang][(int)eStrings.PotionsCollected] = "Potions Collected";
        stringStore[lang][(int)eStrings.LifeCollected] = "Life Collected";
        stringStore[lang][(int)eStrings.ForceCollected] = "Force Collected";
        stringStore[lang][(int)eStrings.Gems] = "Gems";
        stringStore[lang][(int)eStrings.GemsCollected] = "Gems Collected";
        stringStore[lang][(int)eStrings.TotalGems] = "Total Gems";
        stringStore[lang][(int)eStrings.GamePaused] = "Game Paused";

        stringStore[lang][(int)eStrings.Select] = "Select";
        // The line break splits the sentence in two. Each language breaks at its own point, so
        // changing the wording means placing the break again in each block.
        stringStore[lang][(int)eStrings.BuyToUnlockChapter] = "Buy to unlock,\nor complete the previous chapter.";
        stringStore[lang][(int)eStrings.BuyToUnlockScene] = "Buy to unlock, or complete all\nthe challenges of the previous scene.";
        stringStore[lang][(int)eStrings.Purchased] = "Purchased and Activated";
        // The second line is wrapped in parentheses in this and most blocks. The German text is
        // one line with no parentheses, so layout sized for two lines gets one there.
        stringStore[lang][(int)eStrings.PlaySandbox] = "Play Sandbox\n( Training )";
        
        stringStore[lang][(int)eStrings.Controls] = "Controls";
        stringStore[lang][(int)eStrings.Rules] = "Rules";
        stringStore[lang][(int)eStrings.Rule] = "Rule";
        stringStore[lang][(int)eStrings.Tips] = "Tips";
        stringStore[lang][(int)eStrings.Tip] = "Tip";
        stringStore[lang][(int)eStrings.Credits] = "Credits";
        stringStore[lang][(int)eStrings.TapZombie] = "Tap on zombie";
        stringStore[lang][(int)eStrings.TapZombieDesc] = "Hit zombie";
        stringStore[lang][(int)eStrings.Slide1Finger] = "Slide a finger";
        stringStore[lang][(int)eStrings.Slide1FingerDesc] = "Sweep multiple zombies";
        stringStore[lang][(int)eStrings.HoldZombie] = "Hold on zombie";
        stringStore[lang][(int)eStrings.HoldZombieDesc] = "Drag zombie";
        stringStore[lang][(int)eStrings.TapItem] = "Tap on item";
        stringStore[lang][(int)eStrings.TapItemDesc] = "Take item";
        stringStore[lang][(int)eStrings.Slide2Fingers] = "Slide two fingers";
        stringStore[lang][(int)eStrings.Slide2FingersDesc] = "Turn camera";
        stringStore[lang][(int)eStrings.LifeBar] = "Life";
        stringStore[lang][(int)eStrings.ForceBar] = "Force";
        // A two-line label whose second line is in parentheses. GetString upper-cases both lines
        // together.
        stringStore[lang][(int)eStrings.CrystalBall] = "Crystal Ball\n( Detects zombies )";
        stringStore[lang][(int)eStrings.TapBars] = "Tap on bars";
        stringStore[lang][(int)eStrings.TapBarsDesc] = "Exchange life / force";

        stringStore[lang][(int)eStrings.RemoveAds] = "Remove Ads";
        stringStore[lang][(int)eStrings.GemsDoubler] = "Gems Doubler";
        stringStore[lang][(int)eStrings.SmallGemsPack] = "Small Gems Pack";
        stringStore[lang][(int)eStrings.MediumGemsPack] = "Medium Gems Pack";
        stringStore[lang][(int)eStrings.LargeGemsPack] = "Large Gems Pack";
        stringStore[lang][(int)eStrings.HugeGemsPack] = "Huge Gems Pack";
        stringStore[lang][(int)eStrings.SuperGemsPack] = "Super Gems Pack";
        stringStore[lang][(int)eStrings.UnlockAllChapters] = "Unlock Chapters";
        stringStore[lang][(int)eStrings.UnlockAllSpells] = "Unlock Spells";
        stringStore[lang][(int)eStrings.UnlockAll] = "Unlock All";

        // The store descriptions from RemoveAdsDesc to UnlockAllDesc in this block carry no slot
        // except the gem pack ones, whose {0} takes the pack size.
        stringStore[lang][(int)eStrings.RemoveAdsDesc] = "Removes all advertisements from the game.";
        stringStore[lang][(int)eStrings.GemsDoublerDesc] = "Doubles the amount of gems collected in the game.";
        // The five pack descriptions are the same text here. Since each is its own slot, rewording
        // one leaves the others unchanged.
        stringStore[lang][(int)eStrings.SmallGemsPackDesc] = "Provides a pack of {0} gems.";
        stringStore[lang][(int)eStrings.MediumGemsPackDesc] = "Provides a pack of {0} gems.";
        stringStore[lang][(int)eStrings.LargeGemsPackDesc] = "Provides a pack of {0} gems.";
        stringStore[lang][(int)eStrings.HugeGemsPackDesc] = "Provides a pack of {0} gems.";
        stringStore[lang][(int)eStrings.SuperGemsPackDesc] = "Provides a pack of {0} gems.";
        stringStore[lang][(int)eStrings.UnlockAllChaptersDesc] = "Unlocks all the chapters of the game.";
        stringStore[lang][(int)eStrings.UnlockAllSpellsDesc] = "Unlocks all the spells of the game.";
        // Two sentences on two lines. GetString turns it into "UNLOCKS ALL THE SPELLS AND CHAPTERS
        // OF THE GAME.\nIT ALSO REMOVES ALL ADVERTISEMENTS." with the break kept.
        stringStore[lang][(int)eStrings.UnlockAllDesc] = "Unlocks all the spells and chapters of the game.\nIt also removes all advertisements.";

        stringStore[lang][(int)eStrings.Force] = "Force";
        stringStore[lang][(int)eStrings.FireBall] = "Fire Ball";
        stringStore[lang][(int)eStrings.FireWall] = "Fire Wall";
        stringStore[lang][(int)eStrings.LightningBall] = "Lightning Ball";
        stringStore[lang][(int)eStrings.LightningBolt] = "Lightning Bolt";
        stringStore[lang][(int)eStrings.RainbowBall] = "Rainbow Ball";
        stringStore[lang][(int)eStrings.Whirlwind] = "Whirlwind";
        stringStore[lang][(int)eStrings.BlackHole] = "Black Hole";
        stringStore[lang][(int)eStrings.Slowdown] = "Slowdown";
        stringStore[lang][(int)eStrings.Paralysis] = "Paralysis";
        stringStore[lang][(int)eStrings.Shield] = "Shield";
        stringStore[lang][(int)eStrings.ForceShield] = "Force Shield";

        // A three-line description. The translations of ForceDesc use three or four lines, so the
        // space that shows it has to allow for the largest count.
        stringStore[lang][(int)eStrings.ForceDesc] = "Allows hit and kill all kinds of zombies,\nbesides move and launch dead zombies.\nIt also allows neutralize the witches spells.";
        stringStore[lang][(int)eStrings.FireBallDesc] = "Throw a fireball that explodes a few\nseconds after, killing all nearby zombies.";
        stringStore[lang][(int)eStrings.FireWallDesc] = "Generates a fire wall that kills all\nthe zombies trying to cross it.";
        stringStore[lang][(int)eStrings.LightningBallDesc] = "Throw a lightning ball that bounces and explodes\na few seconds after, killing all nearby zombies.";
        stringStore[lang][(int)eStrings.LightningBoltDesc] = "Summons a lightning bolt striking down\nall nearby zombies immediately.";
        stringStore[lang][(int)eStrings.RainbowBallDesc] = "Throw a ball of light that chases the nearest\nzombie, exploding and killing all nearby zombies.";
        stringStore[lang][(int)eStrings.WhirlwindDesc] = "Generates a whirlwind that drag and kills\nall the zombies in a middle distance.";
        stringStore[lang][(int)eStrings.BlackHoleDesc] = "Generates a black hole that attracts\nand banishes all the zombies.";
        // GetString gives "SLOWS DOWN THE MOVEMENT OF\nALL ZOMBIES FOR {0} SECONDS."; formatting
        // with 10 then yields "...FOR 10 SECONDS.". The duration is never written into the stored
        // text.
        stringStore[lang][(int)eStrings.SlowdownDesc] = "Slows down the movement of\nall zombies for {0} seconds.";
        stringStore[lang][(int)eStrings.ParalysisDesc] = "Paralyzes all zombies for {0} seconds.";
        stringStore[lang][(int)eStrings.ShieldDesc] = "Generates a defensive shield that repels all\nthe zombies that are approaching for {0} seconds.";
        stringStore[lang][(int)eStrings.ForceShieldDesc] = "Generates a force shield that hits and kills all\nthe zombies that are approaching for {0} seconds.";
        stringStore[lang][(int)eStrings.SpellLevelI] = "Spell Level I";
        stringStore[lang][(int)eStrings.SpellLevelII] = "Spell Level II";
        stringStore[lang][(int)eStrings.SpellLevelIII] = "Spell Level III";
        stringStore[lang][(int)eStrings.SpellLevelIV] = "Spell Level IV";
        stringStore[lang][(int)eStrings.SpellLevelV] = "Spell Level V";

        // Stored in lower case. Through GetString these become "SPELL", "CHAPTER" and "SCENE".
        stringStore[lang][(int)eStrings.DialogAuxSpell] = "spell";
        stringStore[lang][(int)eStrings.DialogAuxChapter] = "chapter";
        stringStore[lang][(int)eStrings.DialogAuxScene] = "scene";
        stringStore[lang][(int)eStrings.DialogBackToMenu] = "Back to Main Menu.\nAre you sure?";
        stringStore[lang][(int)eStrings.DialogReplayScene] = "Replay the Scene.\nAre you sure?";
        stringStore[lang][(int)eStrings.DialogNotEnoughGems] = "Not enough gems.\nDo you want to get more?";
        // After GetString the template is "DO YOU WANT TO UNLOCK\nTHIS {0} FOR {1} GEMS?".
        // Formatting with "SPELL" and 200 gives "...THIS SPELL FOR 200 GEMS?", while passing a raw
        // lower-case noun leaves that noun in lower case.
        stringStore[lang][(int)eStrings.DialogUnlockWithGems] = "Do you want to unlock\nthis {0} for {1} gems?";
        stringStore[lang][(int)eStrings.DialogExitGame] = "Do you want to exit the game?";
        stringStore[lang][(int)eStrings.DialogNoVideosAvailable] = "No videos available at this time.\nTry later.";
        // A three-line message with no slot. The line breaks sit inside the text, so GetString's
        // result can be shown as it is.
        stringStore[lang][(int)eStrings.DialogRateGame] = "If you like the game...\nPlease take a few seconds to rate it.\nThanks!";
        // The {0} slot holds the number of gems. Formatting the upper-cased template with 25 gives
        // "CONGRATULATIONS!\nYOU GOT 25 FREE GEMS!".
        stringStore[lang][(int)eStrings.DialogFreeGems] = "Congratulations!\nYou got {0} free gems!";
        stringStore[lang][(int)eStrings.DialogYouAreOffline] = "This feature does not work\nif you are offline.";

        stringStore[lang][(int)eStrings.ChapterI] = "Chapter I";
        stringStore[lang][(int)eStrings.ChapterII] = "Chapter II";
        stringStore[lang][(int)eStrings.ChapterIII] = "Chapter III";
        stringStore[lang][(int)eStrings.ChapterIV] = "Chapter IV";
        stringStore[lang][(int)eStrings.ChapterV] = "Chapter V";

        stringStore[lang][(int)eStrings.TheVillage] = "The Village";
        stringStore[lang][(int)eStrings.TheCemetery] = "The Cemetery";
        stringStore[lang][(int)eStrings.TheForest] = "The Forest";
        stringStore[lang][(int)eStrings.TheCave] = "The Cave";
        stringStore[lang][(int)eStrings.TheDungeons] = "The Dungeons";

        stringStore[lang][(int)eStrings.SceneI] = "Scene I";
        stringStore[lang][(int)eStrings.SceneII] = "Scene II";
        stringStore[lang][(int)eStrings.SceneIII] = "Scene III";
        stringStore[lang][(int)eStrings.SceneIV] = "Scene IV";
        stringStore[lang][(int)eStrings.SceneV] = "Scene V";
        stringStore[lang][(int)eStrings.SceneVI] = "Scene VI";
        stringStore[lang][(int)eStrings.SceneVII] = "Scene VII";
        stringStore[lang][(int)eStrings.SceneVIII] = "Scene VIII";
        stringStore[lang][(int)eStrings.SceneIX] = "Scene IX";
        stringStore[lang][(int)eStrings.SceneX] = "Scene X";
        stringStore[lang][(int)eStrings.SceneXI] = "Scene XI";
        stringStore[lang][(int)eStrings.SceneXII] = "Scene XII";
        stringStore[lang][(int)eStrings.SceneXIII] = "Scene XIII";
        stringStore[lang][(int)eStrings.SceneXIV] = "Scene XIV";
        stringStore[lang][(int)eStrings.SceneXV] = "Scene XV";
        stringStore[lang][(int)eStrings.SceneXVI] = "Scene XVI";
        stringStore[lang][(int)eStrings.SceneXVII] = "Scene XVII";
        stringStore[lang][(int)eStrings.SceneXVIII] = "Scene XVIII";
        stringStore[lang][(int)eStrings.SceneXIX] = "Scene XIX";
        stringStore[lang][(int)eStrings.SceneXX] = "Scene XX";
        stringStore[lang][(int)eStrings.SceneXXI] = "Scene XXI";
        stringStore[lang][(int)eStrings.SceneXXII] = "Scene XXII";
        stringStore[lang][(int)eStrings.SceneXXIII] = "Scene XXIII";
        stringStore[lang][(int)eStrings.SceneXXIV] = "Scene XXIV";
        stringStore[lang][(int)eStrings.SceneXXV] = "Scene XXV";

        // The first of twenty-five scene titles written in enum order: five for each place, from
        // VillageI through DungeonsV.
        stringStore[lang][(int)eStrings.VillageI] = "No one in sight";
        stringStore[lang][(int)eStrings.VillageII] = "Fear and cold";
        stringStore[lang][(int)eStrings.VillageIII] = "The tavern";
        stringStore[lang][(int)eStrings.VillageIV] = "Inside the inn";
        stringStore[lang][(int)eStrings.VillageV] = "The sunrise";
        stringStore[lang][(int)eStrings.CemeteryI] = "The last one left alive";
        stringStore[lang][(int)eStrings.CemeteryII] = "Many graves";
        stringStore[lang][(int)eStrings.CemeteryIII] = "Gravedigger's den";
        stringStore[lang][(int)eStrings.CemeteryIV] = "Seeking refuge";
        stringStore[lang][(int)eStrings.CemeteryV] = "Into the darkness";
        stringStore[lang][(int)eStrings.ForestI] = "A dark forest";
        stringStore[lang][(int)eStrings.ForestII] = "The lonely farm";
        stringStore[lang][(int)eStrings.ForestIII] = "Lost in the rain";
        stringStore[lang][(int)eStrings.ForestIV] = "Nightfall on the plain";
        stringStore[lang][(int)eStrings.ForestV] = "Intriguing caves";
        stringStore[lang][(int)eStrings.CaveI] = "Smell of death";
        stringStore[lang][(int)eStrings.CaveII] = "Many died here";
        stringStore[lang][(int)eStrings.CaveIII] = "A gate to...";
        stringStore[lang][(int)eStrings.CaveIV] = "Black magic";
        stringStore[lang][(int)eStrings.CaveV] = "The abyss of fire";
        stringStore[lang][(int)eStrings.DungeonsI] = "Endless corridors";
        stringStore[lang][(int)eStrings.DungeonsII] = "The alchemist's hall";
        stringStore[lang][(int)eStrings.DungeonsIII] = "The king's tomb";
        stringStore[lang][(int)eStrings.DungeonsIV] = "A distant light";
        stringStore[lang][(int)eStrings.DungeonsV] = "The Temple";

        // The target number comes only from the format argument. After GetString and formatting
        // with 5 this reads "STAY ALIVE FOR AT LEAST 5 WAVES".
        stringStore[lang][(int)eStrings.ChgStayAlive] = "Stay alive for at least {0} waves";
        stringStore[lang][(int)eStrings.ChgStayUnwounded] = "Stay unwounded for at least {0} waves (continuously)";
        stringStore[lang][(int)eStrings.ChgKillZombies] = "Kill {0} zombies";
        stringStore[lang][(int)eStrings.ChgKillMonsters] = "Kill {0} monsters";
        stringStore[lang][(int)eStrings.ChgKillWitches] = "Kill {0} witches";
        stringStore[lang][(int)eStrings.ChgKillZombiesUnwounded] = "Kill {0} zombies without being wounded (continuously)";
        stringStore[lang][(int)eStrings.ChgKillZombiesForce] = "Kill {0} zombies using force";
        stringStore[lang][(int)eStrings.ChgKillZombiesSpells] = "Kill {0} zombies using spells";
        stringStore[lang][(int)eStrings.ChgKillZombiesDragging] = "Kill {0} zombies dragging another zombie";
        stringStore[lang][(int)eStrings.ChgKillZombiesAttacking] = "Kill {0} zombies when they are attacking";
        stringStore[lang][(int)eStrings.ChgKillZombiesEating] = "Kill {0} zombies when they are eating other zombies";
        stringStore[lang][(int)eStrings.ChgKillMonstersAttacking] = "Kill {0} monsters when they are attacking";
        stringStore[lang][(int)eStrings.ChgKillWitchesAttacking] = "Kill {0} witches when they are casting spells";
        stringStore[lang][(int)eStrings.ChgHitZombies] = "Hit {0} zombies without using force";
        stringStore[lang][(int)eStrings.ChgHitZombiesHead] = "Hit {0} zombies in the head without using force";
        stringStore[lang][(int)eStrings.ChgGetZombiesEating] = "Get {0} zombies eat other zombies";
        stringStore[lang][(int)eStrings.ChgCollectPotions] = "Collect at least {0} potions";
        stringStore[lang][(int)eStrings.ChgCollectLife] = "Collect at least {0} life points";
        stringStore[lang][(int)eStrings.ChgCollectForce] = "Collect at least {0} force points";
        stringStore[lang][(int)eStrings.ChgCollectGems] = "Collect at least {0} gems";
        // This English text, like the texts of ChgUseMaxForce and ChgUseMaxSpells, ends with "to
        // achieve the above", so its wording depends on being listed after other challenges.
        stringStore[lang][(int)eStrings.ChgLoseMaxLife] = "Lose less than {0} life points to achieve the above";
        stringStore[lang][(int)eStrings.ChgUseMaxForce] = "Use less than {0} force points to achieve the above";
        stringStore[lang][(int)eStrings.ChgUseMinSpells] = "Use at least {0} spells";
        stringStore[lang][(int)eStrings.ChgUseMaxSpells] = "Use less than {0} spells to achieve the above";
        stringStore[lang][(int)eStrings.ChgGetStars] = "Get at least {0} stars";
        stringStore[lang][(int)eStrings.ChgGetScore] = "Get at least {0} score points";

        // Two-line advantage labels: here AdvResistance, AdvForceCost and AdvRecoverFaster contain
        // a break, while AdvMorePotions and AdvHitHarder are single lines.
        stringStore[lang][(int)eStrings.AdvResistance] = "Greater\nResistance";
        stringStore[lang][(int)eStrings.AdvForceCost] = "Lower Force\nConsumption";
        stringStore[lang][(int)eStrings.AdvMorePotions] = "More Potions";
        stringStore[lang][(int)eStrings.AdvRecoverFaster] = "Faster\nRecovery";
        stringStore[lang][(int)eStrings.AdvHitHarder] = "Hit Harder";

        // The trailing "..." is part of the text, so any further text appended to this message
        // starts right after the dots.
        stringStore[lang][(int)eStrings.TheyAreComingMessage] = "They are coming...";
        stringStore[lang][(int)eStrings.YouAreDeadMessage] = "You're dead";
        stringStore[lang][(int)eStrings.StillAliveMessage] = "Well done\nStill alive!";
        stringStore[lang][(int)eStrings.FinalWaveMessage] = "Final wave";
        stringStore[lang][(int)eStrings.SuccessMessage] = "You've fulfilled all challenges!";
        stringStore[lang][(int)eStrings.FailureMessage] = "You've failed...";
        // The long and short high-score texts differ only by the "Congratulations!\n" line, so
        // changing one sentence means changing it in both entries.
        stringStore[lang][(int)eStrings.NewHigScoreMessage] = "Congratulations!\nYou've got a new high score!";
        stringStore[lang][(int)eStrings.NewHigScoreShortMessage] = "You've got a new high score!";
        stringStore[lang][(int)eStrings.Got1StarMessage] = "Nice going!\nYou've got your first star!";
        stringStore[lang][(int)eStrings.Got2StarsMessage] = "Good work!\nNow you have 2 stars!";
        stringStore[lang][(int)eStrings.Got3StarsMessage] = "Awesome!\nYou've reached 3 stars!";
        stringStore[lang][(int)eStrings.MonsterIsComingMessage] = "A monster is coming!";
        stringStore[lang][(int)eStrings.WitchIsComingMessage] = "A witch is coming!";
        stringStore[lang][(int)eStrings.Unwounded1WaveMessage] = "Great!\nYou've not been wounded in this wave!";
        // Formatting the upper-cased template with 3 gives "AMAZING!\nYOU'VE 3 WAVES WITHOUT BEING
        // WOUNDED!".
        stringStore[lang][(int)eStrings.UnwoundedXWavesMessage] = "Amazing!\nYou've {0} waves without being wounded!";
        // Ends in "\n". Joined with NextSceneUnlockedMessage, which starts with "\n", this gives
        // "CHALLENGE FULFILLED!\n\nTHE NEXT SCENE IS UNLOCKED!" with an empty line in between.
        stringStore[lang][(int)eStrings.ChallengeFulfilledMessage] = "Challenge fulfilled!\n";
        stringStore[lang][(int)eStrings.ChallengeFailedMessage] = "Challenge failed...\n";
        stringStore[lang][(int)eStrings.NextSceneUnlockedMessage] = "\nThe next scene is unlocked!";
        stringStore[lang][(int)eStrings.TrainingDungeon] = "Training\ndungeon";
        stringStore[lang][(int)eStrings.YouAreInvisible] = "You are invisible to them here...";

        // Long texts split by hand into three lines. Other languages break them at their own
        // points, and the German FirstMsg2 uses four lines.
        stringStore[lang][(int)eStrings.FirstMsg1] = "For best playing experience is strongly recommended to play\nin a dark environment and in silence, using headphones\nto hear from where come the zombies.";
        stringStore[lang][(int)eStrings.FirstMsg2] = "This game requires a powerful device to play in the highest\nquality. If you notice that the game does not run smoothly,\ntry decreasing the visual quality and physics in settings menu.";

        stringStore[lang][(int)eStrings.Rule1] = "Fulfill the 3 proposed challenges\nto unlock the next scene.";
        // The numbers 30 here, 20 in Rule3 and 3 in Rule1 are written into the text in every
        // language, not formatted in. They do not follow any value elsewhere in the game and must
        // be edited in all five blocks to change.
        stringStore[lang][(int)eStrings.Rule2] = "Kill 30 zombies to move to the next wave.";
        stringStore[lang][(int)eStrings.Rule3] = "Stay alive for 20 waves to complete\nthe scene and get the highest score.";
        stringStore[lang][(int)eStrings.Rule4] = "If you run out of life you die,\nand you have to replay the scene.";
        stringStore[lang][(int)eStrings.Rule5] = "If you run out of force you can not kill zombies,\nbut you can hit the zombies to delay them.";
        stringStore[lang][(int)eStrings.Rule6] = "Your life and your force are\ngradually recovered over time.";
        stringStore[lang][(int)eStrings.Rule7] = "Collect potions to recover\nyour life and force quickly.";
        stringStore[lang][(int)eStrings.Rule8] = "Collect gems to buy advantages,\nspells and unlock scenes.";
        stringStore[lang][(int)eStrings.Rule9] = "Buy advantages before starting a scene.";
        stringStore[lang][(int)eStrings.Rule10] = "Buy spells for survival in advanced scenes.";

        stringStore[lang][(int)eStrings.Tip1] = "Take the potions only when you really need,\nthey will not disappear.";
        stringStore[lang][(int)eStrings.Tip2] = "Keep an eye on your force bar,\nif it runs out you can not kill zombies.";
        stringStore[lang][(int)eStrings.Tip3] = "If you run out of force\nyou can hit the zombies to delay them.\nTry in his head.";
        stringStore[lang][(int)eStrings.Tip4] = "Try dragging a zombie and hit another.\nIn this way, you use less force.";
        stringStore[lang][(int)eStrings.Tip5] = "You can drag a dead zombie and\ngive it to another zombie to eat.";
        stringStore[lang][(int)eStrings.Tip6] = "When remain few zombies from a wave,\n let them to come,\nwhile your life and force are recovered.";
        stringStore[lang][(int)eStrings.Tip7] = "Watch for monsters,\nyou can only stop them if you have enough force.";
        stringStore[lang][(int)eStrings.Tip8] = "Beware of the witches spells.\nYou can neutralize the spells by touching them.";
        stringStore[lang][(int)eStrings.Tip9] = "Purchase at least one attack spell and\none defensive spell as soon as possible.";
        stringStore[lang][(int)eStrings.Tip10] = "Check the current scene stats\nby tapping the pause button.";

		stringStore[lang][(int)eStrings.Credits1] = "Game Design, Production,\nScripting, Art, Sound and Publishing";
		// Starts with a line break, so this credit begins with an empty line when shown as a
		// single string. The same value is written in every block.
		stringStore[lang][(int)eStrings.Credits2] = "\nSam Carter Lane";
		stringStore[lang][(int)eStrings.Credits3] = "( One of the many Spaniards who are suffering the crisis... Cheer up, we can get through this!)";
        stringStore[lang][(int)eStrings.Credits4] = "Testing";
		stringStore[lang][(int)eStrings.Credits5] = "My wonderful family and friends";
        stringStore[lang][(int)eStrings.Credits6] = "Special thanks to the excellent purchases in the Unity Asset Store";
        stringStore[lang][(int)eStrings.Credits7] = "This game is dedicated to my family,";
        stringStore[lang][(int)eStrings.Credits8] = "my children Leo and Max,";
        stringStore[lang][(int)eStrings.Credits9] = "and my wife Ana for her great support";
        // The last entry of the English row. Any id added after it in the enum needs a line in
        // each block, or it stays null.
        stringStore[lang][(int)eStrings.TryThis] = "Try this";

        #endregion

        #region FRA STRINGS

        // Row 1 is French, matching eLanguageSupported.French. Every line below writes into that
        // row until lang is reassigned.
        lang = 1;

        // Keeps the trailing space of the English "Wave ", so appended numbers stay separated:
        // "VAGUE 3".
        stringStore[lang][(int)eStrings.Wave] = "Vague ";
        stringStore[lang][(int)eStrings.W] = "V";
        stringStore[lang][(int)eStrings.Unwounded] = "Indemne";
        stringStore[lang][(int)eStrings.Loading] = "Charge en cours...";
        stringStore[lang][(int)eStrings.Leaderboards] = "Classements";
        stringStore[lang][(int)eStrings.Achievements] = "Succès";
        stringStore[lang][(int)eStrings.Spells] = "Sorts";
        stringStore[lang][(int)eStrings.Play] = "Jouer";
        stringStore[lang][(int)eStrings.Store] = "Magasin";
        stringStore[lang][(int)eStrings.Settings] = "Paramètres";
        stringStore[lang][(int)eStrings.GameHelp] = "Aide";
        stringStore[lang][(int)eStrings.Replay] = "Rejouer";
        stringStore[lang][(int)eStrings.Exit] = "Quitter";
        stringStore[lang][(int)eStrings.NextScene] = "Scène suivante";
        stringStore[lang][(int)eStrings.MoreGames] = "Plus de jeux";
        // The {0} slot sits at the start of the second line, as in English, so the same format
        // argument produces "VOIR LA VIDÉO\n50 GEMMES GRATUITES".
        stringStore[lang][(int)eStrings.FreeGems] = "Voir la vidéo\n{0} gemmes gratuites";

        stringStore[lang][(int)eStrings.Language] = "Langue";
        stringStore[lang][(int)eStrings.English] = "Ingles";
        stringStore[lang][(int)eStrings.French] = "Français";
        stringStore[lang][(int)eStrings.Italian] = "Italiano";
        stringStore[lang][(int)eStrings.German] = "Aleman";
        stringStore[lang][(int)eStrings.Spanish] = "Español";
        stringStore[lang][(int)eStrings.ZombieFont] = "Police Zombie";
        stringStore[lang][(int)eStrings.WideAngleView] = "Grand angle vue";
        stringStore[lang][(int)eStrings.VisualQuality] = "Qualité visuelle";
        stringStore[lang][(int)eStrings.Low] = "Mauvaise";
        stringStore[lang][(int)eStrings.Medium] = "Moyenne";
        stringStore[lang][(int)eStrings.High] = "Haute";
        stringStore[lang][(int)eStrings.PhysicsQuality] = "Qualité physique";
        stringStore[lang][(int)eStrings.SoundVolume] = "Volume sonore";
        stringStore[lang][(int)eStrings.AmbientSound] = "Environnement sonore";
        stringStore[lang][(int)eStrings.HeartAndBreathing] = "Coeur / respiration";

        stringStore[lang][(int)eStrings.Score] = "Score";
        stringStore[lang][(int)eStrings.HighScore] = "Meilleur score";
        stringStore[lang][(int)eStrings.FinalScore] = "Score final";
        stringStore[lang][(int)eStrings.SceneStats] = "Statistiques de la scène";
        stringStore[lang][(int)eStrings.WavesCompleted] = "Vagues complétées";
        stringStore[lang][(int)eStrings.MaxWavesUnwounded] = "Max vagues indemne";
        stringStore[lang][(int)eStrings.TotalKilled] = "Total morts";
        stringStore[lang][(int)eStrings.KilledZombies] = "Zombies morts";
        stringStore[lang][(int)eStrings.KilledMonsters] = "Monstres morts";
        stringStore[lang][(int)eStrings.KilledWitches] = "Sorcières morts";
        stringStore[lang][(int)eStrings.SpellsUsed] = "Sorts utilisés";
        stringStore[lang][(int)eStrings.LifeLost] = "Vie perdues";
        stringStore[lang][(int)eStrings.ForceUsed] = "Force utilisée";
        stringStore[lang][(int)eStrings.PotionsCollected] = "Potions recueillies";
        stringStore[lang][(int)eStrings.LifeCollected] = "Vie recueillie";
        stringStore[lang][(int)eStrings.ForceCollected] = "Force recueillie";
        stringStore[lang][(int)eStrings.Gems] = "Gemmes";
        stringStore[lang][(int)eStrings.GemsCollected] = "Gemmes recueillies";
        stringStore[lang][(int)eStrings.TotalGems] = "Total gemmes";
        stringStore[lang][(int)eStrings.GamePaused] = "Jeu en pause";

        // An abbreviation ending in a period; GetString returns "SÉLECT.".
        stringStore[lang][(int)eStrings.Select] = "Sélect.";
        stringStore[lang][(int)eStrings.BuyToUnlockChapter] = "Achetez pour déverrouiller,\nou compléter le chapitre précédent.";
        stringStore[lang][(int)eStrings.BuyToUnlockScene] = "Achetez pour déverrouiller, ou compléter\ntous les défis de la scène précédente.";
        stringStore[lang][(int)eStrings.Purchased] = "Acheté et activé";
        stringStore[lang][(int)eStrings.PlaySandbox] = "Jouer sandbox\n( entraînement )";

        stringStore[lang][(int)eStrings.Controls] = "Commandes";
        stringStore[lang][(int)eStrings.Rules] = "Règles";
        stringStore[lang][(int)eStrings.Rule] = "Règle";
        stringStore[lang][(int)eStrings.Tips] = "Conseils";
        stringStore[lang][(int)eStrings.Tip] = "Conseil";
        stringStore[lang][(int)eStrings.Credits] = "Crédits";
        stringStore[lang][(int)eStrings.TapZombie] = "Toucher zombie";
        stringStore[lang][(int)eStrings.TapZombieDesc] = "Frapper zombie";
        stringStore[lang][(int)eStrings.Slide1Finger] = "Faites glisser un doigt";
        stringStore[lang][(int)eStrings.Slide1FingerDesc] = "Frapper plusieurs zombies";
        stringStore[lang][(int)eStrings.HoldZombie] = "Maintenir zombie";
        stringStore[lang][(int)eStrings.HoldZombieDesc] = "Entraîner zombie";
        stringStore[lang][(int)eStrings.TapItem] = "Toucher potion";
        stringStore[lang][(int)eStrings.TapItemDesc] = "Boire potion";
        stringStore[lang][(int)eStrings.Slide2Fingers] = "Faites glisser deux doigts";
        stringStore[lang][(int)eStrings.Slide2FingersDesc] = "Tourner caméra";
        stringStore[lang][(int)eStrings.LifeBar] = "Vie";
        stringStore[lang][(int)eStrings.ForceBar] = "Force";
        stringStore[lang][(int)eStrings.CrystalBall] = "Boule de cristal\n( détecte zombies )";
        stringStore[lang][(int)eStrings.TapBars] = "Toucher barres";
        stringStore[lang][(int)eStrings.TapBarsDesc] = "Changement de vie / force";

        stringStore[lang][(int)eStrings.RemoveAds] = "Supprimer la publicité";
        stringStore[lang][(int)eStrings.GemsDoubler] = "Doubler gemmes";
        stringStore[lang][(int)eStrings.SmallGemsPack] = "Petit paquet de gemmes";
        stringStore[lang][(int)eStrings.MediumGemsPack] = "Moyenne paquet de gemmes";
        stringStore[lang][(int)eStrings.LargeGemsPack] = "Grand paquet de gemmes";
        stringStore[lang][(int)eStrings.HugeGemsPack] = "Énorme paquet de gemmes";
        stringStore[lang][(int)eStrings.SuperGemsPack] = "Super paquet de gemmes";
        stringStore[lang][(int)eStrings.UnlockAllChapters] = "Déverrouiller chapitres";
        stringStore[lang][(int)eStrings.UnlockAllSpells] = "Déverrouiller sorts";
        stringStore[lang][(int)eStrings.UnlockAll] = "Déverrouiller tout";

        stringStore[lang][(int)eStrings.RemoveAdsDesc] = "Supprime toute la publicité dans le jeu.";
        stringStore[lang][(int)eStrings.GemsDoublerDesc] = "Doublez la quantité de gemmes\nrecueillies dans le jeu.";
        stringStore[lang][(int)eStrings.SmallGemsPackDesc] = "Fournit un paquet de {0} gemmes.";
        stringStore[lang][(int)eStrings.MediumGemsPackDesc] = "Fournit un paquet de {0} gemmes.";
        stringStore[lang][(int)eStrings.LargeGemsPackDesc] = "Fournit un paquet de {0} gemmes.";
        stringStore[lang][(int)eStrings.HugeGemsPackDesc] = "Fournit un paquet de {0} gemmes.";
        stringStore[lang][(int)eStrings.SuperGemsPackDesc] = "Fournit un paquet de {0} gemmes.";
        stringStore[lang][(int)eStrings.UnlockAllChaptersDesc] = "Déverrouiller tous les chapitres du jeu.";
        stringStore[lang][(int)eStrings.UnlockAllSpellsDesc] = "Déverrouiller tous les sorts du jeu.";
        stringStore[lang][(int)eStrings.UnlockAllDesc] = "Déverrouiller tous les sorts et les chapitres\ndu jeu. Supprime également toute la publicité.";

        stringStore[lang][(int)eStrings.Force] = "Force";
        stringStore[lang][(int)eStrings.FireBall] = "Boule de feu";
        stringStore[lang][(int)eStrings.FireWall] = "Mur de feu";
        stringStore[lang][(int)eStrings.LightningBall] = "Boule de foudres";
        stringStore[lang][(int)eStrings.LightningBolt] = "Foudre";
        stringStore[lang][(int)eStrings.RainbowBall] = "Boule multicouleur";
        stringStore[lang][(int)eStrings.Whirlwind] = "Tourbillon";
        stringStore[lang][(int)eStrings.BlackHole] = "Trou noir";
        stringStore[lang][(int)eStrings.Slowdown] = "Ralentissement";
        stringStore[lang][(int)eStrings.Paralysis] = "Paralysie";
        stringStore[lang][(int)eStrings.Shield] = "Bouclier";
        stringStore[lang][(int)eStrings.ForceShield] = "Bouclier de force";

        stringStore[lang][(int)eStrings.ForceDesc] = "Permet frapper et tuer tous les types de zombies,\net aussi déplacer et lancer zombies morts.\nIl neutralise également sorts de sorcières.";
        stringStore[lang][(int)eStrings.FireBallDesc] = "Lance une boule de feu qui explose dans quelques\nsecondes de tuer tous les zombies à proximité.";
        stringStore[lang][(int)eStrings.FireWallDesc] = "Génère un mur de feu qui tue toutes les\nzombies qui tentent de traverser.";
        stringStore[lang][(int)eStrings.LightningBallDesc] = "Lance une boule de foudres qui rebondit\net explose dans quelques secondes de\ntuer tous les zombies à proximité.";
        stringStore[lang][(int)eStrings.LightningBoltDesc] = "Invoque la foudre qui tue immédiatement\ntous les zombies à proximité.";
        stringStore[lang][(int)eStrings.RainbowBallDesc] = "Lance une boule de lumière qui chasse le\nzombie le plus proche, l'explosion et de tuer\ntous les zombies à proximité.";
        stringStore[lang][(int)eStrings.WhirlwindDesc] = "Génère un tourbillon qui attire et tue tous\nles zombies à une distance moyenne.";
        stringStore[lang][(int)eStrings.BlackHoleDesc] = "Génère un trou noir qui attire\net bannit tous les zombies.";
        // Holds the same {0} seconds slot as the English SlowdownDesc. Any format call that works
        // for one language works for all five.
        stringStore[lang][(int)eStrings.SlowdownDesc] = "Il ralentit le mouvement de tous\nles zombies pendant {0} secondes.";
        stringStore[lang][(int)eStrings.ParalysisDesc] = "Paralyse tous les zombies pendant {0} secondes.";
        stringStore[lang][(int)eStrings.ShieldDesc] = "Génère un bouclier défensif qui repousse tous\nles zombies qui sont proches pendant {0} secondes.";
        stringStore[lang][(int)eStrings.ForceShieldDesc] = "Génère un champ de force qui frappe et tue tous\nles zombies qui sont proches pendant {0} secondes.";
        stringStore[lang][(int)eStrings.SpellLevelI] = "Sort de niveau I";
        stringStore[lang][(int)eStrings.SpellLevelII] = "Sort de niveau II";
        stringStore[lang][(int)eStrings.SpellLevelIII] = "Sort de niveau III";
        stringStore[lang][(int)eStrings.SpellLevelIV] = "Sort de niveau IV";
        stringStore[lang][(int)eStrings.SpellLevelV] = "Sort de niveau V";

        stringStore[lang][(int)eStrings.DialogAuxSpell] = "sort";
        stringStore[lang][(int)eStrings.DialogAuxChapter] = "chapitre";
        stringStore[lang][(int)eStrings.DialogAuxScene] = "scène";
        stringStore[lang][(int)eStrings.DialogBackToMenu] = "Retour au menu principal.\nEtes-vous sûr?";
        stringStore[lang][(int)eStrings.DialogReplayScene] = "Rejoué la scène.\nEtes-vous sûr?";
        stringStore[lang][(int)eStrings.DialogNotEnoughGems] = "Vous n'avez pas assez de gemmes.\nVoulez-vous obtenir plus?";
        // Keeps both slots in the order {0} then {1}, so the same argument list works here:
        // ("SORT", 200) fills "...CE SORT POUR 200 GEMMES?".
        stringStore[lang][(int)eStrings.DialogUnlockWithGems] = "Voulez-vous pour déverrouiller\nce {0} pour {1} gemmes?";
        stringStore[lang][(int)eStrings.DialogExitGame] = "Voulez-vous quitter le jeu?";
        stringStore[lang][(int)eStrings.DialogNoVideosAvailable] = "Pas de vidéos disponibles pour\nle moment. Réessayez plus tard.";
        stringStore[lang][(int)eStrings.DialogRateGame] = "Si vous aimez le jeu...\nS'il vous plaît prendre quelques\nsecondes pour se qualifier. Merci!";
        stringStore[lang][(int)eStrings.DialogFreeGems] = "Félicitations!\nVous avez {0} gemmes gratuites.";
        stringStore[lang][(int)eStrings.DialogYouAreOffline] = "Cette caractéristique ne fonctionne\npas si vous êtes déconnecté.";

        stringStore[lang][(int)eStrings.ChapterI] = "Chapitre I";
        stringStore[lang][(int)eStrings.ChapterII] = "Chapitre II";
        stringStore[lang][(int)eStrings.ChapterIII] = "Chapitre III";
        stringStore[lang][(int)eStrings.ChapterIV] = "Chapitre IV";
        stringStore[lang][(int)eStrings.ChapterV] = "Chapitre V";

        stringStore[lang][(int)eStrings.TheVillage] = "Le village";
        stringStore[lang][(int)eStrings.TheCemetery] = "Le cimetière";
        stringStore[lang][(int)eStrings.TheForest] = "La forêt";
        stringStore[lang][(int)eStrings.TheCave] = "La grotte";
        stringStore[lang][(int)eStrings.TheDungeons] = "Les cachots";

        stringStore[lang][(int)eStrings.SceneI] = "Scène I";
        stringStore[lang][(int)eStrings.SceneII] = "Scène II";
        stringStore[lang][(int)eStrings.SceneIII] = "Scène III";
        stringStore[lang][(int)eStrings.SceneIV] = "Scène IV";
        stringStore[lang][(int)eStrings.SceneV] = "Scène V";
        stringStore[lang][(int)eStrings.SceneVI] = "Scène VI";
        stringStore[lang][(int)eStrings.SceneVII] = "Scène VII";
        stringStore[lang][(int)eStrings.SceneVIII] = "Scène VIII";
        stringStore[lang][(int)eStrings.SceneIX] = "Scène IX";
        stringStore[lang][(int)eStrings.SceneX] = "Scène X";
        stringStore[lang][(int)eStrings.SceneXI] = "Scène XI";
        stringStore[lang][(int)eStrings.SceneXII] = "Scène XII";
        stringStore[lang][(int)eStrings.SceneXIII] = "Scène XIII";
        stringStore[lang][(int)eStrings.SceneXIV] = "Scène XIV";
        stringStore[lang][(int)eStrings.SceneXV] = "Scène XV";
        stringStore[lang][(int)eStrings.SceneXVI] = "Scène XVI";
        stringStore[lang][(int)eStrings.SceneXVII] = "Scène XVII";
        stringStore[lang][(int)eStrings.SceneXVIII] = "Scène XVIII";
        stringStore[lang][(int)eStrings.SceneXIX] = "Scène XIX";
        stringStore[lang][(int)eStrings.SceneXX] = "Scène XX";
        stringStore[lang][(int)eStrings.SceneXXI] = "Scène XXI";
        stringStore[lang][(int)eStrings.SceneXXII] = "Scène XXII";
        stringStore[lang][(int)eStrings.SceneXXIII] = "Scène XXIII";
        stringStore[lang][(int)eStrings.SceneXXIV] = "Scène XXIV";
        stringStore[lang][(int)eStrings.SceneXXV] = "Scène XXV";

        stringStore[lang][(int)eStrings.VillageI] = "Personne d'autre en vue";
        stringStore[lang][(int)eStrings.VillageII] = "Peur et de froid";
        stringStore[lang][(int)eStrings.VillageIII] = "La taverne";
        stringStore[lang][(int)eStrings.VillageIV] = "L'intérieur de l'auberge";
        stringStore[lang][(int)eStrings.VillageV] = "Le lever du soleil";
        stringStore[lang][(int)eStrings.CemeteryI] = "Le dernier en vie";
        stringStore[lang][(int)eStrings.CemeteryII] = "Beaucoup de tombes";
        stringStore[lang][(int)eStrings.CemeteryIII] = "La tanière du fossoyeur";
        stringStore[lang][(int)eStrings.CemeteryIV] = "Cherchant refuge";
        stringStore[lang][(int)eStrings.CemeteryV] = "Dans l'obscurité";
        stringStore[lang][(int)eStrings.ForestI] = "Une forêt sombre";
        stringStore[lang][(int)eStrings.ForestII] = "La ferme isolée";
        stringStore[lang][(int)eStrings.ForestIII] = "Perdu dans la pluie";
        stringStore[lang][(int)eStrings.ForestIV] = "Crépuscule sur la plaine";
        stringStore[lang][(int)eStrings.ForestV] = "Grottes mystérieuses";
        stringStore[lang][(int)eStrings.CaveI] = "Odeur de la mort";
        stringStore[lang][(int)eStrings.CaveII] = "Beaucoup sont morts ici";
        stringStore[lang][(int)eStrings.CaveIII] = "Une passerelle pour...";
        stringStore[lang][(int)eStrings.CaveIV] = "Magie noire";
        stringStore[lang][(int)eStrings.CaveV] = "Le abîme de feu";
        stringStore[lang][(int)eStrings.DungeonsI] = "Couloirs sans fin";
        stringStore[lang][(int)eStrings.DungeonsII] = "La chambre de l'Alchimiste";
        stringStore[lang][(int)eStrings.DungeonsIII] = "La tombe du roi";
        stringStore[lang][(int)eStrings.DungeonsIV] = "Une lumière lointaine";
        stringStore[lang][(int)eStrings.DungeonsV] = "Le temple";

        // Every challenge text here keeps exactly one {0}, like the English row, so a challenge
        // formats with the same single argument in any language.
        stringStore[lang][(int)eStrings.ChgStayAlive] = "Encore en vie pendant au moins {0} vagues";
        stringStore[lang][(int)eStrings.ChgStayUnwounded] = "Reste indemne pendant au moins {0} vagues (consécutivement)";
        stringStore[lang][(int)eStrings.ChgKillZombies] = "Tuer {0} zombies";
        stringStore[lang][(int)eStrings.ChgKillMonsters] = "Tuer {0} monstres";
        stringStore[lang][(int)eStrings.ChgKillWitches] = "Tuer {0} sorcières";
        stringStore[lang][(int)eStrings.ChgKillZombiesUnwounded] = "Tuer {0} zombies sans se blesser (consécutivement)";
        stringStore[lang][(int)eStrings.ChgKillZombiesForce] = "Tuer {0} zombies en utilisant de force";
        stringStore[lang][(int)eStrings.ChgKillZombiesSpells] = "Tuer {0} zombies en utilisant des sorts";
        stringStore[lang][(int)eStrings.ChgKillZombiesDragging] = "Tuer {0} zombies traînant un autre zombie";
        stringStore[lang][(int)eStrings.ChgKillZombiesAttacking] = "Tuer {0} zombies quand ils attaquent";
        stringStore[lang][(int)eStrings.ChgKillZombiesEating] = "Tuer {0} zombies quand ils mangent d'autres zombies";
        stringStore[lang][(int)eStrings.ChgKillMonstersAttacking] = "Tuer {0} monstres quand ils attaquent";
        stringStore[lang][(int)eStrings.ChgKillWitchesAttacking] = "Tuer {0} sorcières quand elles seront jettent des sorts";
        stringStore[lang][(int)eStrings.ChgHitZombies] = "Frapper {0} zombies sans force";
        stringStore[lang][(int)eStrings.ChgHitZombiesHead] = "Frapper {0} zombies dans la tête sans force";
        stringStore[lang][(int)eStrings.ChgGetZombiesEating] = "Obtenir que {0} zombies mangent d'autres zombies";
        stringStore[lang][(int)eStrings.ChgCollectPotions] = "Recueillir au moins {0} potions";
        stringStore[lang][(int)eStrings.ChgCollectLife] = "Recueillir au moins {0} points de vie";
        stringStore[lang][(int)eStrings.ChgCollectForce] = "Recueillir au moins {0} points de force";
        stringStore[lang][(int)eStrings.ChgCollectGems] = "Recueillir au moins {0} gemmes";
        stringStore[lang][(int)eStrings.ChgLoseMaxLife] = "Perdre moins de {0} points de vie pour atteindre les défis";
        stringStore[lang][(int)eStrings.ChgUseMaxForce] = "Utiliser moins de {0} points de force pour atteindre les défis";
        stringStore[lang][(int)eStrings.ChgUseMinSpells] = "Utiliser un minimum de {0} sorts";
        stringStore[lang][(int)eStrings.ChgUseMaxSpells] = "Utiliser moins de {0} sorts pour atteindre les défis";
        stringStore[lang][(int)eStrings.ChgGetStars] = "Obtenir un minimum de {0} étoiles";
        stringStore[lang][(int)eStrings.ChgGetScore] = "Obtenir un minimum de {0} de score";

        stringStore[lang][(int)eStrings.AdvResistance] = "Plus grande\nrésistance";
        // This label spans three lines where the English one spans two. Layout has to allow the
        // largest line count of any language.
        stringStore[lang][(int)eStrings.AdvForceCost] = "Moins\nconsommation\nde force";
        stringStore[lang][(int)eStrings.AdvMorePotions] = "Plus de potions";
        stringStore[lang][(int)eStrings.AdvRecoverFaster] = "Récupération\nplus rapide";
        stringStore[lang][(int)eStrings.AdvHitHarder] = "Frapper\nplus fort";

        stringStore[lang][(int)eStrings.TheyAreComingMessage] = "Ils approchent...";
        stringStore[lang][(int)eStrings.YouAreDeadMessage] = "Vous êtes morts";
        stringStore[lang][(int)eStrings.StillAliveMessage] = "Bien fait!\nVous êtes encore en vie!";
        stringStore[lang][(int)eStrings.FinalWaveMessage] = "Vague finale";
        stringStore[lang][(int)eStrings.SuccessMessage] = "Vous avez rempli tous les défis!";
        stringStore[lang][(int)eStrings.FailureMessage] = "Vous avez échoué...";
        stringStore[lang][(int)eStrings.NewHigScoreMessage] = "Félicitations!\nVous avez un nouveau meilleur score!";
        stringStore[lang][(int)eStrings.NewHigScoreShortMessage] = "Vous avez un nouveau meilleur score!";
        stringStore[lang][(int)eStrings.Got1StarMessage] = "Vous allez bien!\nVous avez obtenu votre première étoile!";
        stringStore[lang][(int)eStrings.Got2StarsMessage] = "Bon travail!\nMaintenant, vous avez 2 étoiles!";
        stringStore[lang][(int)eStrings.Got3StarsMessage] = "Superbe!\nVous avez atteint les 3 étoiles!";
        stringStore[lang][(int)eStrings.MonsterIsComingMessage] = "Un monstre vient ici!";
        stringStore[lang][(int)eStrings.WitchIsComingMessage] = "Une sorcière est proche!";
        // A single line in French, while the English text of the same id has two lines.
        stringStore[lang][(int)eStrings.Unwounded1WaveMessage] = "Vous avez sorti indemne de cette vague!";
        stringStore[lang][(int)eStrings.UnwoundedXWavesMessage] = "Incroyable!\nVous avez été indemne pendant {0} vagues!";
        stringStore[lang][(int)eStrings.ChallengeFulfilledMessage] = "Défi complété!\n";
        stringStore[lang][(int)eStrings.ChallengeFailedMessage] = "Défi échoué...\n";
        // Starts with "\n", like every other language's NextSceneUnlockedMessage, so joining it
        // after ChallengeFulfilledMessage gives the same empty line in French.
        stringStore[lang][(int)eStrings.NextSceneUnlockedMessage] = "\nLa scène suivante est déverrouillé!";
        stringStore[lang][(int)eStrings.TrainingDungeon] = "Cachots de\nentraînement";
        stringStore[lang][(int)eStrings.YouAreInvisible] = "Vous êtes invisible pour eux ici...";

        // Three hand-broken lines of different lengths. GetString upper-cases the whole text with
        // the French culture and keeps the breaks.
        stringStore[lang][(int)eStrings.FirstMsg1] = "Pour une meilleure expérience de jeu est recommandé de jouer\ndans un environnement sombre et calme, en utilisant un casque\npour entendre où les zombies viennent.";
        stringStore[lang][(int)eStrings.FirstMsg2] = "Ce jeu nécessite un dispositif de certain puissance de jouer la\nplus haute qualité. Si vous remarquez que le jeu ne fonctionne\npas bien, essayer de diminuer les qualités visuelles et physiques.";

        stringStore[lang][(int)eStrings.Rule1] = "Compléter les 3 défis posés pour\ndéverrouiller la scène suivante.";
        stringStore[lang][(int)eStrings.Rule2] = "Tuer 30 zombies à passer\nà la prochaine vague.";
        stringStore[lang][(int)eStrings.Rule3] = "Résister 20 vagues pour terminer la\nscène en vie et obtenir le meilleur score.";
        stringStore[lang][(int)eStrings.Rule4] = "Si vous n'avez plus de vie, vous\nmourez, et vous devez rejouer la scène.";
        stringStore[lang][(int)eStrings.Rule5] = "Sans force, vous ne pouvez pas tuer\ndes zombies, mais vous pouvez\nles frapper pour les retarder.";
        stringStore[lang][(int)eStrings.Rule6] = "Votre vie et votre force sont récupérés\nprogressivement au fil du temps.";
        stringStore[lang][(int)eStrings.Rule7] = "Recueillir des potions pour reconstituer\nvotre vie et force rapidement.";
        stringStore[lang][(int)eStrings.Rule8] = "Recueillir des gemmes pour acheter\ndes avantages, des sorts et\ndéverrouiller des scènes.";
        stringStore[lang][(int)eStrings.Rule9] = "Acheter avantages avant une scène.";
        stringStore[lang][(int)eStrings.Rule10] = "Acheter sorts pour la survie\ndans les scènes avancés.";

        stringStore[lang][(int)eStrings.Tip1] = "Recueillir les potions que lorsque\nnécessaire, ils ne vont pas disparaître.";
        stringStore[lang][(int)eStrings.Tip2] = "Surveillez votre barre de force,\nsi elle vient à manquer,\nvous ne pouvez pas tuer des zombies.";
        stringStore[lang][(int)eStrings.Tip3] = "Si vous manquez de force, vous\npouvez frapper les zombies pour les ralentir.\nEssayez dans la tête.";
        stringStore[lang][(int)eStrings.Tip4] = "Essayez de entraîner un zombie\net frapper les autres.\nVous allez utiliser moins de force.";
        stringStore[lang][(int)eStrings.Tip5] = "Vous pouvez entraîner un zombie mort et\ndonner à un autre zombie à manger.";
        stringStore[lang][(int)eStrings.Tip6] = "Quand il ya quelques zombies,\nlaissez les venir,\nalors que votre vie et force sont récupérés.";
        stringStore[lang][(int)eStrings.Tip7] = "Méfiez-vous des monstres, vous ne\npouvez pas arrêter si vous\nn'avez pas assez de force.";
        stringStore[lang][(int)eStrings.Tip8] = "Méfiez-vous des sorts de sorcières.\nVous pouvez les neutraliser en les touchant.";
        stringStore[lang][(int)eStrings.Tip9] = "Achetez au moins un sort d'attaque et\nun sort de défense dès que vous le pouvez.";
        stringStore[lang][(int)eStrings.Tip10] = "Vérifiez vos progrès dans la scène\nactuelle en appuyant sur le bouton pause.";

		stringStore[lang][(int)eStrings.Credits1] = "Conception de jeu, Production,\nProgrammation, Art, Son et Publication";
		stringStore[lang][(int)eStrings.Credits2] = "\nSam Carter Lane";
		stringStore[lang][(int)eStrings.Credits3] = "( Uno de tantos españoles que estan sufriendo la crisis... ¡Animo, podemos salir de esta! )";
        stringStore[lang][(int)eStrings.Credits4] = "Tests";
		stringStore[lang][(int)eStrings.Credits5] = "Ma merveilleuse famille et les amis";
        stringStore[lang][(int)eStrings.Credits6] = "Un merci spécial à las excellents achats à l'Unity Asset Store";
        stringStore[lang][(int)eStrings.Credits7] = "Ce jeu est dédié à ma famille,";
        stringStore[lang][(int)eStrings.Credits8] = "mes fils Leo et Max,";
        stringStore[lang][(int)eStrings.Credits9] = "et ma femme Ana pour leur grand soutien";
        stringStore[lang][(int)eStrings.TryThis] = "Essayer ce";

        #endregion

        #region ITA STRINGS

        // Row 2 is Italian, matching eLanguageSupported.Italian. The lines that follow fill that
        // row.
        lang = 2;

        stringStore[lang][(int)eStrings.Wave] = "Ondata ";
        stringStore[lang][(int)eStrings.W] = "O";
        stringStore[lang][(int)eStrings.Unwounded] = "Illeso";
        stringStore[lang][(int)eStrings.Loading] = "Caricamento...";
        stringStore[lang][(int)eStrings.Leaderboards] = "Classifiche";
        stringStore[lang][(int)eStrings.Achievements] = "Obiettivi";
        stringStore[lang][(int)eStrings.Spells] = "Incantesimi";
        stringStore[lang][(int)eStrings.Play] = "Giocare";
        stringStore[lang][(int)eStrings.Store] = "Negozio";
        stringStore[lang][(int)eStrings.Settings] = "Impostazioni";
        stringStore[lang][(int)eStrings.GameHelp] = "Aiuto";
        stringStore[lang][(int)eStrings.Replay] = "Rigiocare";
        stringStore[lang][(int)eStrings.Exit] = "Esci";
        stringStore[lang][(int)eStrings.NextScene] = "Prossima scena";
        stringStore[lang][(int)eStrings.MoreGames] = "Altri giochi";
        stringStore[lang][(int)eStrings.FreeGems] = "Guarda il video\n{0} gemme gratis";

        stringStore[lang][(int)eStrings.Language] = "Lingua";
        stringStore[lang][(int)eStrings.English] = "Ingles";
        stringStore[lang][(int)eStrings.French] = "Frances";
        stringStore[lang][(int)eStrings.Italian] = "Italiano";
        stringStore[lang][(int)eStrings.German] = "Aleman";
        stringStore[lang][(int)eStrings.Spanish] = "Español";
        stringStore[lang][(int)eStrings.ZombieFont] = "Font zombie";
        stringStore[lang][(int)eStrings.WideAngleView] = "Ampio angolo di visione";
        stringStore[lang][(int)eStrings.VisualQuality] = "Qualità visiva";
        stringStore[lang][(int)eStrings.Low] = "Bassa";
        stringStore[lang][(int)eStrings.Medium] = "Media";
        stringStore[lang][(int)eStrings.High] = "Alta";
        stringStore[lang][(int)eStrings.PhysicsQuality] = "Qualità fisica";
        stringStore[lang][(int)eStrings.SoundVolume] = "Volume del suono";
        stringStore[lang][(int)eStrings.AmbientSound] = "Suono d'ambiente";
        stringStore[lang][(int)eStrings.HeartAndBreathing] = "Cuore e respirazione";

        stringStore[lang][(int)eStrings.Score] = "Punteggio";
        stringStore[lang][(int)eStrings.HighScore] = "Massimo punteggio";
        stringStore[lang][(int)eStrings.FinalScore] = "Punteggio finale";
        stringStore[lang][(int)eStrings.SceneStats] = "Statistiche di scena";
        stringStore[lang][(int)eStrings.WavesCompleted] = "Ondate completati";
        stringStore[lang][(int)eStrings.MaxWavesUnwounded] = "Massimo ondate illeso";
        stringStore[lang][(int)eStrings.TotalKilled] = "Totale morti";
        stringStore[lang][(int)eStrings.KilledZombies] = "Zombies morti";
        stringStore[lang][(int)eStrings.KilledMonsters] = "Mostri morti";
        stringStore[lang][(int)eStrings.KilledWitches] = "Streghe morti";
        stringStore[lang][(int)eStrings.SpellsUsed] = "Incantesimi usati";
        stringStore[lang][(int)eStrings.LifeLost] = "Vita persa";
        stringStore[lang][(int)eStrings.ForceUsed] = "Forza usata";
        stringStore[lang][(int)eStrings.PotionsCollected] = "Pozioni raccolti";
        stringStore[lang][(int)eStrings.LifeCollected] = "Vita raccolta";
        stringStore[lang][(int)eStrings.ForceCollected] = "Forza raccolta";
        stringStore[lang][(int)eStrings.Gems] = "Gemme";
        stringStore[lang][(int)eStrings.GemsCollected] = "Gemme raccolti";
        stringStore[lang][(int)eStrings.TotalGems] = "Totale gemme";
        stringStore[lang][(int)eStrings.GamePaused] = "Gioco in pausa";

        stringStore[lang][(int)eStrings.Select] = "Selezionare";
        stringStore[lang][(int)eStrings.BuyToUnlockChapter] = "Acquisto di sbloccare,\no completare capitolo precedente.";
        stringStore[lang][(int)eStrings.BuyToUnlockScene] = "Acquisto di sbloccare, o completare\ntutte le sfide della scena precedente.";
        stringStore[lang][(int)eStrings.Purchased] = "Acquistato e attivato";
        stringStore[lang][(int)eStrings.PlaySandbox] = "Gioca sandbox\n( addestramento )";
        
        stringStore[lang][(int)eStrings.Controls] = "Comandi";
        stringStore[lang][(int)eStrings.Rules] = "Regole";
        stringStore[lang][(int)eStrings.Rule] = "Regola";
        stringStore[lang][(int)eStrings.Tips] = "Consigli";
        stringStore[lang][(int)eStrings.Tip] = "Consiglio";
        stringStore[lang][(int)eStrings.Credits] = "Riconoscimenti";
        stringStore[lang][(int)eStrings.TapZombie] = "Toccare zombie";
        stringStore[lang][(int)eStrings.TapZombieDesc] = "Colpire zombie";
        stringStore[lang][(int)eStrings.Slide1Finger] = "Far scorrere un dito";
        stringStore[lang][(int)eStrings.Slide1FingerDesc] = "Colpire diversi zombies";
        stringStore[lang][(int)eStrings.HoldZombie] = "Tenere zombie";
        stringStore[lang][(int)eStrings.HoldZombieDesc] = "Trascina zombie";
        stringStore[lang][(int)eStrings.TapItem] = "Toccare pozione";
        stringStore[lang][(int)eStrings.TapItemDesc] = "Prendere pozione";
        stringStore[lang][(int)eStrings.Slide2Fingers] = "Far scorrere due dita";
        stringStore[lang][(int)eStrings.Slide2FingersDesc] = "Ruota vista";
        stringStore[lang][(int)eStrings.LifeBar] = "Vita";
        stringStore[lang][(int)eStrings.ForceBar] = "Forza";
        stringStore[lang][(int)eStrings.CrystalBall] = "Sfera di cristallo\n( Rileva zombies )";
        stringStore[lang][(int)eStrings.TapBars] = "Toccare barre";
        stringStore[lang][(int)eStrings.TapBarsDesc] = "Cambiare vita / forza";

        stringStore[lang][(int)eStrings.RemoveAds] = "Rimuovere la pubblicità";
        stringStore[lang][(int)eStrings.GemsDoubler] = "Raddoppiare gemme";
        // The Italian pack names carry a line break, unlike the single-line English names. The
        // same eStrings ids therefore take one or two lines depending on the language.
        stringStore[lang][(int)eStrings.SmallGemsPack] = "Piccolo pacchetto\ndi gemme";
        stringStore[lang][(int)eStrings.MediumGemsPack] = "Medio pacchetto\ndi gemme";
        stringStore[lang][(int)eStrings.LargeGemsPack] = "Grande pacchetto\ndi gemme";
        stringStore[lang][(int)eStrings.HugeGemsPack] = "Enorme pacchetto\ndi gemme";
        stringStore[lang][(int)eStrings.SuperGemsPack] = "Super pacchetto\ndi gemme";
        stringStore[lang][(int)eStrings.UnlockAllChapters] = "Sblocca capitoli";
        stringStore[lang][(int)eStrings.UnlockAllSpells] = "Sblocca incantesimi";
        stringStore[lang][(int)eStrings.UnlockAll] = "Sblocca tutti";

        stringStore[lang][(int)eStrings.RemoveAdsDesc] = "Rimuove tutta la pubblicità nel gioco.";
        stringStore[lang][(int)eStrings.GemsDoublerDesc] = "Raddoppiare la quantità di\ngemme raccolte nel gioco.";
        stringStore[lang][(int)eStrings.SmallGemsPackDesc] = "Fornisce un pacchetto di {0} gemme.";
        stringStore[lang][(int)eStrings.MediumGemsPackDesc] = "Fornisce un pacchetto di {0} gemme.";
        stringStore[lang][(int)eStrings.LargeGemsPackDesc] = "Fornisce un pacchetto di {0} gemme.";
        stringStore[lang][(int)eStrings.HugeGemsPackDesc] = "Fornisce un pacchetto di {0} gemme.";
        stringStore[lang][(int)eStrings.SuperGemsPackDesc] = "Fornisce un pacchetto di {0} gemme.";
        stringStore[lang][(int)eStrings.UnlockAllChaptersDesc] = "Sblocca tutti gli capitoli nel gioco.";
        stringStore[lang][(int)eStrings.UnlockAllSpellsDesc] = "Sblocca tutti gli incantesimi nel gioco.";
        stringStore[lang][(int)eStrings.UnlockAllDesc] = "Sblocca tutti gli incantesimi ei capitoli nel\ngioco. Rimuove anche tutta la pubblicità.";

        stringStore[lang][(int)eStrings.Force] = "Forza";
        stringStore[lang][(int)eStrings.FireBall] = "Palla di fuoco";
        stringStore[lang][(int)eStrings.FireWall] = "Muro di fuoco";
        stringStore[lang][(int)eStrings.LightningBall] = "Palla di raggi";
        stringStore[lang][(int)eStrings.LightningBolt] = "Fulmine";
        stringStore[lang][(int)eStrings.RainbowBall] = "Palla di arcobaleno";
        stringStore[lang][(int)eStrings.Whirlwind] = "Vortice";
        stringStore[lang][(int)eStrings.BlackHole] = "Buco nero";
        stringStore[lang][(int)eStrings.Slowdown] = "Rallentamento";
        stringStore[lang][(int)eStrings.Paralysis] = "Paralisi";
        stringStore[lang][(int)eStrings.Shield] = "Scudo";
        stringStore[lang][(int)eStrings.ForceShield] = "Scudo di forza";

        // A four-line description, the longest ForceDesc layout in the table.
        stringStore[lang][(int)eStrings.ForceDesc] = "Usato da colpire e uccidere tutti i tipi\ndi zombies, oltre a muovere e lanciare\nzombies morti. Anche per neutralizzare\ngli incantesimi delle streghe.";
        stringStore[lang][(int)eStrings.FireBallDesc] = "Lancia una palla di fuoco che esplode\nin pochi secondi, uccidendo tutti\ngli zombies nelle vicinanze.";
        stringStore[lang][(int)eStrings.FireWallDesc] = "Genera un muro di fuoco che uccide tutti\ngli zombies che cercano di attraversarlo.";
        stringStore[lang][(int)eStrings.LightningBallDesc] = "Lanciate una palla di raggi che rimbalza\ne esplode in pochi secondi, uccidendo\ntutti gli zombies nelle vicinanze.";
        stringStore[lang][(int)eStrings.LightningBoltDesc] = "Evoca un fulmine che uccide immediatamente\ntutti gli zombies nelle vicinanze.";
        stringStore[lang][(int)eStrings.RainbowBallDesc] = "Lancia una palla di arcobaleno che insegue\nlo zombie più vicino, esplodendo e uccidendo\ntutti gli zombies nelle vicinanze.";
        stringStore[lang][(int)eStrings.WhirlwindDesc] = "Genera un vortice che tira e uccidere\ntutti gli zombies nella media distanza.";
        stringStore[lang][(int)eStrings.BlackHoleDesc] = "Genera un buco nero che attrae e\nbandisce tutti gli zombies.";
        stringStore[lang][(int)eStrings.SlowdownDesc] = "Rallenta il movimento di tutti\ngli zombies per {0} secondi.";
        stringStore[lang][(int)eStrings.ParalysisDesc] = "Paralizza tutti gli zombies per {0} secondi.";
        stringStore[lang][(int)eStrings.ShieldDesc] = "Genera uno scudo difensivo che respinge tutti\ngli zombies che sono vicini per {0} secondi.";
        stringStore[lang][(int)eStrings.ForceShieldDesc] = "Genera uno scudo di forza che colpisce\ne uccide tutti gli zombies che\nsono vicini per {0} secondi.";
        stringStore[lang][(int)eStrings.SpellLevelI] = "Incantesimo Livello I";
        stringStore[lang][(int)eStrings.SpellLevelII] = "Incantesimo Livello II";
        stringStore[lang][(int)eStrings.SpellLevelIII] = "Incantesimo Livello III";
        stringStore[lang][(int)eStrings.SpellLevelIV] = "Incantesimo Livello IV";
        stringStore[lang][(int)eStrings.SpellLevelV] = "Incantesimo Livello V";

        stringStore[lang][(int)eStrings.DialogAuxSpell] = "incantesimo";
        stringStore[lang][(int)eStrings.DialogAuxChapter] = "capitolo";
        stringStore[lang][(int)eStrings.DialogAuxScene] = "scena";
        stringStore[lang][(int)eStrings.DialogBackToMenu] = "Torna al menù principale.\nSei sicuro?";
        stringStore[lang][(int)eStrings.DialogReplayScene] = "Rigiocare la scena.\nSei sicuro?";
        stringStore[lang][(int)eStrings.DialogNotEnoughGems] = "Non hai abbastanza gemme.\nVuoi ottenere di più?";
        // The line break comes before {0} here, so the inserted noun starts the second line: "VUOI
        // SBLOCCARE QUESTO\nINCANTESIMO PER 200 GEMME?" with ("INCANTESIMO", 200).
        stringStore[lang][(int)eStrings.DialogUnlockWithGems] = "Vuoi sbloccare questo\n{0} per {1} gemme?";
        stringStore[lang][(int)eStrings.DialogExitGame] = "Vuoi uscire dal gioco?";
        stringStore[lang][(int)eStrings.DialogNoVideosAvailable] = "Nessun video disponibile in questo\nmomento. Riprovare più tardi.";
        stringStore[lang][(int)eStrings.DialogRateGame] = "Se ti piace il gioco...\nSi prega di prendere alcuni\nsecondi per qualificarsi. Grazie!";
        stringStore[lang][(int)eStrings.DialogFreeGems] = "Congratulazioni!\nHai {0} gemme gratis.";
        stringStore[lang][(int)eStrings.DialogYouAreOffline] = "Questa caratteristica non\nfunziona se si è offline.";

        stringStore[lang][(int)eStrings.ChapterI] = "Capitolo I";
        stringStore[lang][(int)eStrings.ChapterII] = "Capitolo II";
        stringStore[lang][(int)eStrings.ChapterIII] = "Capitolo III";
        stringStore[lang][(int)eStrings.ChapterIV] = "Capitolo IV";
        stringStore[lang][(int)eStrings.ChapterV] = "Capitolo V";

        stringStore[lang][(int)eStrings.TheVillage] = "Il villaggio";
        stringStore[lang][(int)eStrings.TheCemetery] = "Il cimitero";
        stringStore[lang][(int)eStrings.TheForest] = "La foresta";
        stringStore[lang][(int)eStrings.TheCave] = "La caverna";
        stringStore[lang][(int)eStrings.TheDungeons] = "Il dongione";

        stringStore[lang][(int)eStrings.SceneI] = "Scena I";
        stringStore[lang][(int)eStrings.SceneII] = "Scena II";
        stringStore[lang][(int)eStrings.SceneIII] = "Scena III";
        stringStore[lang][(int)eStrings.SceneIV] = "Scena IV";
        stringStore[lang][(int)eStrings.SceneV] = "Scena V";
        stringStore[lang][(int)eStrings.SceneVI] = "Scena VI";
        stringStore[lang][(int)eStrings.SceneVII] = "Scena VII";
        stringStore[lang][(int)eStrings.SceneVIII] = "Scena VIII";
        stringStore[lang][(int)eStrings.SceneIX] = "Scena IX";
        stringStore[lang][(int)eStrings.SceneX] = "Scena X";
        stringStore[lang][(int)eStrings.SceneXI] = "Scena XI";
        stringStore[lang][(int)eStrings.SceneXII] = "Scena XII";
        stringStore[lang][(int)eStrings.SceneXIII] = "Scena XIII";
        stringStore[lang][(int)eStrings.SceneXIV] = "Scena XIV";
        stringStore[lang][(int)eStrings.SceneXV] = "Scena XV";
        stringStore[lang][(int)eStrings.SceneXVI] = "Scena XVI";
        stringStore[lang][(int)eStrings.SceneXVII] = "Scena XVII";
        stringStore[lang][(int)eStrings.SceneXVIII] = "Scena XVIII";
        stringStore[lang][(int)eStrings.SceneXIX] = "Scena XIX";
        stringStore[lang][(int)eStrings.SceneXX] = "Scena XX";
        stringStore[lang][(int)eStrings.SceneXXI] = "Scena XXI";
        stringStore[lang][(int)eStrings.SceneXXII] = "Scena XXII";
        stringStore[lang][(int)eStrings.SceneXXIII] = "Scena XXIII";
        stringStore[lang][(int)eStrings.SceneXXIV] = "Scena XXIV";
        stringStore[lang][(int)eStrings.SceneXXV] = "Scena XXV";

        stringStore[lang][(int)eStrings.VillageI] = "Nessuno in vista";
        stringStore[lang][(int)eStrings.VillageII] = "La paura e il freddo";
        stringStore[lang][(int)eStrings.VillageIII] = "La taverna";
        stringStore[lang][(int)eStrings.VillageIV] = "All'interno della locanda";
        stringStore[lang][(int)eStrings.VillageV] = "Il sorgere del sole";
        stringStore[lang][(int)eStrings.CemeteryI] = "L'ultimo in vita";
        stringStore[lang][(int)eStrings.CemeteryII] = "Molte tombe";
        stringStore[lang][(int)eStrings.CemeteryIII] = "La tana del becchino";
        stringStore[lang][(int)eStrings.CemeteryIV] = "In cerca di rifugio";
        stringStore[lang][(int)eStrings.CemeteryV] = "In il buio";
        stringStore[lang][(int)eStrings.ForestI] = "Una foresta oscura";
        stringStore[lang][(int)eStrings.ForestII] = "La fattoria solitaria";
        stringStore[lang][(int)eStrings.ForestIII] = "Perso in la pioggia";
        stringStore[lang][(int)eStrings.ForestIV] = "Tramonto sulla pianura";
        stringStore[lang][(int)eStrings.ForestV] = "Carverne misteriose";
        stringStore[lang][(int)eStrings.CaveI] = "Odore della morte";
        stringStore[lang][(int)eStrings.CaveII] = "Molti sono morti qui";
        stringStore[lang][(int)eStrings.CaveIII] = "Una porta a...";
        stringStore[lang][(int)eStrings.CaveIV] = "Magia nera";
        stringStore[lang][(int)eStrings.CaveV] = "Il abisso del fuoco";
        stringStore[lang][(int)eStrings.DungeonsI] = "Corridoi senza fine";
        stringStore[lang][(int)eStrings.DungeonsII] = "La camera dell'alchimista";
        stringStore[lang][(int)eStrings.DungeonsIII] = "La tomba del re";
        stringStore[lang][(int)eStrings.DungeonsIV] = "Una luce lontana";
        stringStore[lang][(int)eStrings.DungeonsV] = "Il tempio";

        stringStore[lang][(int)eStrings.ChgStayAlive] = "Rimanere in vita per almeno {0} ondate";
        stringStore[lang][(int)eStrings.ChgStayUnwounded] = "Rimanere illeso per almeno {0} ondate (ininterrottamente)";
        stringStore[lang][(int)eStrings.ChgKillZombies] = "Uccidere {0} zombies";
        stringStore[lang][(int)eStrings.ChgKillMonsters] = "Uccidere {0} mostri";
        stringStore[lang][(int)eStrings.ChgKillWitches] = "Uccidere {0} Streghe";
        stringStore[lang][(int)eStrings.ChgKillZombiesUnwounded] = "Uccidere {0} zombies senza essere colpito (ininterrottamente)";
        stringStore[lang][(int)eStrings.ChgKillZombiesForce] = "Uccidere {0} zombies usando la forza";
        stringStore[lang][(int)eStrings.ChgKillZombiesSpells] = "Uccidere {0} zombies usando incantesimi";
        stringStore[lang][(int)eStrings.ChgKillZombiesDragging] = "Uccidere {0} zombies trascinando un altro zombie";
        stringStore[lang][(int)eStrings.ChgKillZombiesAttacking] = "Uccidere {0} zombies quando ti sta attaccando";
        stringStore[lang][(int)eStrings.ChgKillZombiesEating] = "Uccidere {0} zombies quando stanno mangiando altri zombie";
        stringStore[lang][(int)eStrings.ChgKillMonstersAttacking] = "Uccidere {0} mostri quando ti sta attaccando";
        stringStore[lang][(int)eStrings.ChgKillWitchesAttacking] = "Uccidere {0} Streghe quando sta gettando incantesimi";
        stringStore[lang][(int)eStrings.ChgHitZombies] = "Colpire {0} zombies senza usare la forza";
        stringStore[lang][(int)eStrings.ChgHitZombiesHead] = "Colpire {0} zombies in testa, senza usare la forza";
        stringStore[lang][(int)eStrings.ChgGetZombiesEating] = "Ottenere di {0} zombie mangiano altri zombie";
        stringStore[lang][(int)eStrings.ChgCollectPotions] = "Raccogliere almeno {0} pozioni";
        stringStore[lang][(int)eStrings.ChgCollectLife] = "Raccogliere almeno {0} punti di vita";
        stringStore[lang][(int)eStrings.ChgCollectForce] = "Raccogliere almeno {0} punti di forza";
        stringStore[lang][(int)eStrings.ChgCollectGems] = "Raccogliere almeno {0} gemme";
        stringStore[lang][(int)eStrings.ChgLoseMaxLife] = "Perdere meno di {0} punti di vita per raggiungere le sfide";
        stringStore[lang][(int)eStrings.ChgUseMaxForce] = "Usare meno di {0} punti di forza per raggiungere le sfide";
        stringStore[lang][(int)eStrings.ChgUseMinSpells] = "Usare un minimo di {0} incantesimi";
        stringStore[lang][(int)eStrings.ChgUseMaxSpells] = "Usare meno di {0} incantesimi per raggiungere le sfide";
        stringStore[lang][(int)eStrings.ChgGetStars] = "Ottenere un minimo di {0} stelle";
        // The slot is at the end of the sentence. Formatting with 5000 gives "OTTENERE UN MINIMO
        // PUNTEGGIO DI 5000".
        stringStore[lang][(int)eStrings.ChgGetScore] = "Ottenere un minimo punteggio di {0}";

        stringStore[lang][(int)eStrings.AdvResistance] = "Maggiore\nresistenza";
        stringStore[lang][(int)eStrings.AdvForceCost] = "Più basso\nconsumo di forza";
        stringStore[lang][(int)eStrings.AdvMorePotions] = "Più pozioni";
        stringStore[lang][(int)eStrings.AdvRecoverFaster] = "Recupero\npiù veloce";
        stringStore[lang][(int)eStrings.AdvHitHarder] = "Colpire\npiù forte";

        stringStore[lang][(int)eStrings.TheyAreComingMessage] = "Stanno arrivando...";
        stringStore[lang][(int)eStrings.YouAreDeadMessage] = "Tu sei morto";
        stringStore[lang][(int)eStrings.StillAliveMessage] = "Ben cotto!\nSei ancora vivo!";
        stringStore[lang][(int)eStrings.FinalWaveMessage] = "Ondata finale";
        stringStore[lang][(int)eStrings.SuccessMessage] = "Avete completato tutte le sfide!";
        stringStore[lang][(int)eStrings.FailureMessage] = "Hai fallito...";
        stringStore[lang][(int)eStrings.NewHigScoreMessage] = "Congratulazioni!\nHai un nuovo massimo punteggio!";
        stringStore[lang][(int)eStrings.NewHigScoreShortMessage] = "Hai un nuovo massimo punteggio!";
        stringStore[lang][(int)eStrings.Got1StarMessage] = "Bene!\nHai la tua prima stella!";
        stringStore[lang][(int)eStrings.Got2StarsMessage] = "Buon lavoro!\nOra avete 2 stelle!";
        stringStore[lang][(int)eStrings.Got3StarsMessage] = "Splendido!\nHai raggiunto 3 stelle!";
        stringStore[lang][(int)eStrings.MonsterIsComingMessage] = "Un mostro sta venendo qui!";
        stringStore[lang][(int)eStrings.WitchIsComingMessage] = "Una strega è vicino!";
        stringStore[lang][(int)eStrings.Unwounded1WaveMessage] = "Tu sei illeso in questa ondata!";
        // Holds the same {0} slot for the wave count as the other languages.
        stringStore[lang][(int)eStrings.UnwoundedXWavesMessage] = "Incredibile!\nSei stato illeso {0} ondate!";
        stringStore[lang][(int)eStrings.ChallengeFulfilledMessage] = "Sfida completata!\n";
        stringStore[lang][(int)eStrings.ChallengeFailedMessage] = "Sfida fallita...\n";
        stringStore[lang][(int)eStrings.NextSceneUnlockedMessage] = "\nLa scena successiva è sbloccata!";
        stringStore[lang][(int)eStrings.TrainingDungeon] = "Dongione di\naddestramento";
        stringStore[lang][(int)eStrings.YouAreInvisible] = "Tu sei invisibili a loro qui...";

        stringStore[lang][(int)eStrings.FirstMsg1] = "Per una migliore esperienza di gioco si consiglia di giocare\nin un ambiente buio e silenzioso, usando le cuffie per\nascoltare dove gli zombie vengono.";
        stringStore[lang][(int)eStrings.FirstMsg2] = "Questo gioco richiede un potente dispositivo per giocare la\nmassima qualità. Se si nota che il gioco non funziona liscio,\ncercare di abbassare le qualità visiva e fisica.";

        stringStore[lang][(int)eStrings.Rule1] = "Completa 3 sfide poste per\nsbloccare la scena successiva.";
        stringStore[lang][(int)eStrings.Rule2] = "Uccidi 30 zombies di passare\nalla prossima ondata.";
        stringStore[lang][(int)eStrings.Rule3] = "Finisce 20 ondate per completare la\nscena in vita e ottenere il massimo punteggio.";
        stringStore[lang][(int)eStrings.Rule4] = "Se sei a corto di vita, si muore\ne deve ripetere la scena.";
        stringStore[lang][(int)eStrings.Rule5] = "Se sei a corto di forza, non si può\nuccidere gli zombies, ma si può\ncolpire loro per ritardare.";
        stringStore[lang][(int)eStrings.Rule6] = "La vostra vita e la vostra forza\ngradualmente recupera nel tempo.";
        stringStore[lang][(int)eStrings.Rule7] = "Raccogli pozioni per ricostituire\nla tua vita e la forza rapidamente.";
        stringStore[lang][(int)eStrings.Rule8] = "Raccogli gemme per l'acquisto di\nvantaggi, incantesimi e sbloccare scenes.";
        stringStore[lang][(int)eStrings.Rule9] = "Acquista vantaggi prima di una scena.";
        stringStore[lang][(int)eStrings.Rule10] = "Acquista incantesimi per la\nsopravvivenza nelle scene avanzate.";

        stringStore[lang][(int)eStrings.Tip1] = "Raccogliere le pozioni solo quando\nnecessario, non scompare.";
        stringStore[lang][(int)eStrings.Tip2] = "Guarda la tua forza, se si esaurisce\nnon si può uccidere gli zombies.";
        stringStore[lang][(int)eStrings.Tip3] = "Se sei a corto di forza, si può\ncolpire gli zombies per rallentarli.\nProvate voi colpire in testa.";
        stringStore[lang][(int)eStrings.Tip4] = "Prova a trascinare uno zombie\ne colpire l'altro.\nPotrai utilizzare meno forza.";
        stringStore[lang][(int)eStrings.Tip5] = "È possibile trascinare uno zombie morto\ne darlo ad un altro zombie a mangiare.";
        stringStore[lang][(int)eStrings.Tip6] = "Quando ci sono pochi zombies,\nlasciate venire, mentre\nricuperare la vostra vita e forza.";
        stringStore[lang][(int)eStrings.Tip7] = "Guarda per i mostri, solo tu puoi\nfermarli se avete abbastanza forza.";
        stringStore[lang][(int)eStrings.Tip8] = "Attenzione degli incantesimi\ndelle streghe. È possibile neutralizzare\ntoccando su di loro.";
        stringStore[lang][(int)eStrings.Tip9] = "Acquistare almeno un incantesimo di\nattacco e di difesa appena possibile.";
        stringStore[lang][(int)eStrings.Tip10] = "Controlla i tuoi progressi nella scena\ncorrente premendo il pulsante di pausa.";

		stringStore[lang][(int)eStrings.Credits1] = "Disegno del gioco, Produzione,\nProgrammazione, Arte, Suono e Pubblicazione";
		stringStore[lang][(int)eStrings.Credits2] = "\nSam Carter Lane";
		stringStore[lang][(int)eStrings.Credits3] = "( Uno de tantos españoles que estan sufriendo la crisis... ¡Animo, podemos salir de esta! )";
        stringStore[lang][(int)eStrings.Credits4] = "Prove";
		stringStore[lang][(int)eStrings.Credits5] = "La mia meravigliosa famiglia e gli amici";
        stringStore[lang][(int)eStrings.Credits6] = "Un ringraziamento speciale al eccellenti acquisti in Unity Asset Store";
        stringStore[lang][(int)eStrings.Credits7] = "Questo gioco è dedicato alla mia famiglia,";
        stringStore[lang][(int)eStrings.Credits8] = "i miei figli Leo e Max,";
        stringStore[lang][(int)eStrings.Credits9] = "e mia moglie Ana per il loro grande sostegno";
        stringStore[lang][(int)eStrings.TryThis] = "Provate questo";

        #endregion

        #region GER STRINGS

        // Row 3 is German, matching eLanguageSupported.German. The lines that follow fill that
        // row.
        lang = 3;

        stringStore[lang][(int)eStrings.Wave] = "Horde ";
        stringStore[lang][(int)eStrings.W] = "H";
        stringStore[lang][(int)eStrings.Unwounded] = "Unverw";
        stringStore[lang][(int)eStrings.Loading] = "Laden...";
        stringStore[lang][(int)eStrings.Leaderboards] = "Bestenlisten";
        stringStore[lang][(int)eStrings.Achievements] = "Erfolge";
        stringStore[lang][(int)eStrings.Spells] = "Zaubersprüche";
        stringStore[lang][(int)eStrings.Play] = "Spielen";
        stringStore[lang][(int)eStrings.Store] = "Laden";
        stringStore[lang][(int)eStrings.Settings] = "Einstellungen";
        stringStore[lang][(int)eStrings.GameHelp] = "Hilfe";
        // The only Replay text with a line break, so this label takes two lines in German and one
        // line elsewhere.
        stringStore[lang][(int)eStrings.Replay] = "Wieder\nSpielen";
        stringStore[lang][(int)eStrings.Exit] = "Exit";
        stringStore[lang][(int)eStrings.NextScene] = "Nächste Szene";
        stringStore[lang][(int)eStrings.MoreGames] = "Mehr Spiele";
        stringStore[lang][(int)eStrings.FreeGems] = "Video Ansehen\n{0} Frei Edelsteine";

        stringStore[lang][(int)eStrings.Language] = "Sprache";
        // Three of the German language names are written in English, and only Deutsch differs from
        // the English row's wording. GetString still upper-cases them with the German culture.
        stringStore[lang][(int)eStrings.English] = "English";
        stringStore[lang][(int)eStrings.French] = "French";
        stringStore[lang][(int)eStrings.Italian] = "Italian";
        stringStore[lang][(int)eStrings.German] = "Deutsch";
        stringStore[lang][(int)eStrings.Spanish] = "Spanish";
        stringStore[lang][(int)eStrings.ZombieFont] = "Zombie Schriftart";
        stringStore[lang][(int)eStrings.WideAngleView] = "Weitwinkelansicht";
        stringStore[lang][(int)eStrings.VisualQuality] = "Visuelle Qualität";
        stringStore[lang][(int)eStrings.Low] = "Niedrige";
        stringStore[lang][(int)eStrings.Medium] = "Mittlerer";
        stringStore[lang][(int)eStrings.High] = "Hohe";
        stringStore[lang][(int)eStrings.PhysicsQuality] = "Physik Qualität";
        stringStore[lang][(int)eStrings.SoundVolume] = "Tonstärke";
        stringStore[lang][(int)eStrings.AmbientSound] = "Umgebungston";
        stringStore[lang][(int)eStrings.HeartAndBreathing] = "Herz und Atem";

        stringStore[lang][(int)eStrings.Score] = "Punktzahl";
        stringStore[lang][(int)eStrings.HighScore] = "Hohe Punktzahl";
        stringStore[lang][(int)eStrings.FinalScore] = "Endpunktzahl";
        stringStore[lang][(int)eStrings.SceneStats] = "Szene Statistiken";
        stringStore[lang][(int)eStrings.WavesCompleted] = "Horden Beendet";
        stringStore[lang][(int)eStrings.MaxWavesUnwounded] = "Max Horden Unverletzt";
        stringStore[lang][(int)eStrings.TotalKilled] = "Gesamt Getötet";
        stringStore[lang][(int)eStrings.KilledZombies] = "Zombies Getötet";
        stringStore[lang][(int)eStrings.KilledMonsters] = "Monster Getötet";
        stringStore[lang][(int)eStrings.KilledWitches] = "Hexen Getötet";
        stringStore[lang][(int)eStrings.SpellsUsed] = "Zaubersprüche Verwendet";
        stringStore[lang][(int)eStrings.LifeLost] = "Leben Verloren";
        stringStore[lang][(int)eStrings.ForceUsed] = "Macht Verwendet";
        stringStore[lang][(int)eStrings.PotionsCollected] = "Zaubertränke Gesammelt";
        stringStore[lang][(int)eStrings.LifeCollected] = "Leben Gesammelt";
        stringStore[lang][(int)eStrings.ForceCollected] = "Macht Gesammelt";
        stringStore[lang][(int)eStrings.Gems] = "Edelsteine";
        stringStore[lang][(int)eStrings.GemsCollected] = "Edelsteine \u200B\u200BGesammelt";
        stringStore[lang][(int)eStrings.TotalGems] = "Gesamt Edelsteine";
        stringStore[lang][(int)eStrings.GamePaused] = "Spiel Pausiert";

        stringStore[lang][(int)eStrings.Select] = "Wählen";
        stringStore[lang][(int)eStrings.BuyToUnlockChapter] = "Kaufen Sie zu entsperren,\noder beenden Sie das vorherige Kapitel.";
        stringStore[lang][(int)eStrings.BuyToUnlockScene] = "Kaufen Sie zu entsperren, oder beenden Sie alle\nHerausforderungen der vorherigen Szene.";
        stringStore[lang][(int)eStrings.Purchased] = "Erworben und Aktiviert";
        // A single line without parentheses, unlike PlaySandbox in the other rows.
        stringStore[lang][(int)eStrings.PlaySandbox] = "Spielen Ausbildung";
        
        stringStore[lang][(int)eStrings.Controls] = "Steuerung";
        stringStore[lang][(int)eStrings.Rules] = "Regeln";
        stringStore[lang][(int)eStrings.Rule] = "Regel";
        stringStore[lang][(int)eStrings.Tips] = "Tipps";
        stringStore[lang][(int)eStrings.Tip] = "Tipp";
        stringStore[lang][(int)eStrings.Credits] = "Kreativgruppe";
        stringStore[lang][(int)eStrings.TapZombie] = "Tippen Sie auf Zombie";
        stringStore[lang][(int)eStrings.TapZombieDesc] = "Zombie-hit";
        stringStore[lang][(int)eStrings.Slide1Finger] = "Schieben Finger";
        stringStore[lang][(int)eStrings.Slide1FingerDesc] = "Fegen mehrere zombies";
        stringStore[lang][(int)eStrings.HoldZombie] = "Halten Sie auf Zombie";
        stringStore[lang][(int)eStrings.HoldZombieDesc] = "Fangen Sie die Zombie";
        stringStore[lang][(int)eStrings.TapItem] = "Tippen Sie auf Artikel";
        stringStore[lang][(int)eStrings.TapItemDesc] = "Nehmen Artikel";
        stringStore[lang][(int)eStrings.Slide2Fingers] = "Schieben Sie zwei Finger";
        stringStore[lang][(int)eStrings.Slide2FingersDesc] = "Kamera drehen";
        stringStore[lang][(int)eStrings.LifeBar] = "Leben";
        stringStore[lang][(int)eStrings.ForceBar] = "Macht";
        stringStore[lang][(int)eStrings.CrystalBall] = "Kristallkugel\n( Aufdecken zombies )";
        stringStore[lang][(int)eStrings.TapBars] = "Tippen Sie auf Balken";
        stringStore[lang][(int)eStrings.TapBarsDesc] = "Wechsel Leben / Macht";

        stringStore[lang][(int)eStrings.RemoveAds] = "Werbungen entfernen";
        stringStore[lang][(int)eStrings.GemsDoubler] = "Edelsteine verdoppler";
        // Contains two zero-width spaces before the hyphen. The visible text looks like "Kleine
        // Edelsteine-Pack" but has two more characters.
        stringStore[lang][(int)eStrings.SmallGemsPack] = "Kleine Edelsteine\u200B\u200B-Pack";
        // Breaks onto two lines, while the other German pack names stay on one line.
        stringStore[lang][(int)eStrings.MediumGemsPack] = "Mittlerer Größe\nEdelsteine-Pack";
        stringStore[lang][(int)eStrings.LargeGemsPack] = "Große Edelsteine\u200B\u200B-Pack";
        stringStore[lang][(int)eStrings.HugeGemsPack] = "Riesige Edelsteine-Pack";
        stringStore[lang][(int)eStrings.SuperGemsPack] = "Super Edelsteine-Pack";
        stringStore[lang][(int)eStrings.UnlockAllChapters] = "Kapiteln entsperren";
        stringStore[lang][(int)eStrings.UnlockAllSpells] = "Zaubersprüche entsperren";
        stringStore[lang][(int)eStrings.UnlockAll] = "Alle entsperren";

        stringStore[lang][(int)eStrings.RemoveAdsDesc] = "Entfernt alle Werbung aus dem Spiel.";
        stringStore[lang][(int)eStrings.GemsDoublerDesc] = "Verdoppelt die Menge an Edelsteinen\nim Spiel gesammelt.";
        stringStore[lang][(int)eStrings.SmallGemsPackDesc] = "Bietet eine Pack von {0} Edelsteine.";
        stringStore[lang][(int)eStrings.MediumGemsPackDesc] = "Bietet eine Pack von {0} Edelsteine.";
        stringStore[lang][(int)eStrings.LargeGemsPackDesc] = "Bietet eine Pack von {0} Edelsteine.";
        stringStore[lang][(int)eStrings.HugeGemsPackDesc] = "Bietet eine Pack von {0} Edelsteine.";
        stringStore[lang][(int)eStrings.SuperGemsPackDesc] = "Bietet eine Pack von {0} Edelsteine.";
        stringStore[lang][(int)eStrings.UnlockAllChaptersDesc] = "Hebt die Sperre aller Kapiteln dem Spiel.";
        stringStore[lang][(int)eStrings.UnlockAllSpellsDesc] = "Hebt die Sperre aller Zaubersprüche dem Spiel.";
        stringStore[lang][(int)eStrings.UnlockAllDesc] = "Hebt die Sperre aller Zaubersprüche und Kapiteln\ndem Spiel. Es beseitigt auch alle Werbung.";

        stringStore[lang][(int)eStrings.Force] = "Macht";
        stringStore[lang][(int)eStrings.FireBall] = "Feuerball";
        stringStore[lang][(int)eStrings.FireWall] = "Feuerwand";
        stringStore[lang][(int)eStrings.LightningBall] = "Blitzball";
        stringStore[lang][(int)eStrings.LightningBolt] = "Blitzschraube";
        stringStore[lang][(int)eStrings.RainbowBall] = "Regenbogenball";
        stringStore[lang][(int)eStrings.Whirlwind] = "Wirbelwind";
        stringStore[lang][(int)eStrings.BlackHole] = "Schwarzes Loch";
        stringStore[lang][(int)eStrings.Slowdown] = "Verlangsamung";
        stringStore[lang][(int)eStrings.Paralysis] = "Lähmung";
        stringStore[lang][(int)eStrings.Shield] = "Schild";
        stringStore[lang][(int)eStrings.ForceShield] = "Macht Schild";

        stringStore[lang][(int)eStrings.ForceDesc] = "Ermöglicht schlagen und töten alle Arten von\nZombies, auch bewegen und werfen tote Zombies.\nEs ermöglicht auch neutralisieren\ndie Hexen Zaubersprüche.";
        stringStore[lang][(int)eStrings.FireBallDesc] = "Werfen Sie einen Feuerball, der wenige Sekunden\nnach explodiert und tötet alle nahen Zombies.";
        stringStore[lang][(int)eStrings.FireWallDesc] = "Erzeugt eine Feuerwand, die alle Zombies tötet,\nversucht, es zu überqueren.";
        stringStore[lang][(int)eStrings.LightningBallDesc] = "Werfen Sie einen Blitzball, der springt\nund nach ein paar Sekunden explodiert\nund tötet alle nahen Zombies.";
        stringStore[lang][(int)eStrings.LightningBoltDesc] = "Beschwört einen Blitzschraube die sofort\nzerstören alle nahen Zombies.";
        stringStore[lang][(int)eStrings.RainbowBallDesc] = "Werfen Sie einen Regenbogenball,\ndas die nächste Zombie jagt,\nexplodiert und tötet alle nahen Zombies.";
        stringStore[lang][(int)eStrings.WhirlwindDesc] = "Erzeugt einen Wirbelwind, der tötet und fangen\nSie alle Zombies in einem mittleren Abstand.";
        stringStore[lang][(int)eStrings.BlackHoleDesc] = "Erzeugt ein schwarzes Loch, das anzieht\nund verbannt alle Zombies.";
        stringStore[lang][(int)eStrings.SlowdownDesc] = "Verlangsamt die Bewegung aller\nZombies für {0} Sekunden.";
        stringStore[lang][(int)eStrings.ParalysisDesc] = "Lähmt alle Zombies für {0} Sekunden.";
        // The {0} seconds slot comes in the first line here, earlier than in English. Numbered
        // slots make this reorder work with the same argument.
        stringStore[lang][(int)eStrings.ShieldDesc] = "Erzeugt ein Schutzschild für {0} Sekunden,\ndie alle Zombies, die nähern sich abstößt.";
        stringStore[lang][(int)eStrings.ForceShieldDesc] = "Erzeugt ein Schutzschild für {0} Sekunden,\ndie tötet alle Zombies, die sich nähern.";
        stringStore[lang][(int)eStrings.SpellLevelI] = "Zaubergrad I";
        stringStore[lang][(int)eStrings.SpellLevelII] = "Zaubergrad II";
        stringStore[lang][(int)eStrings.SpellLevelIII] = "Zaubergrad III";
        stringStore[lang][(int)eStrings.SpellLevelIV] = "Zaubergrad IV";
        stringStore[lang][(int)eStrings.SpellLevelV] = "Zaubergrad V";

        stringStore[lang][(int)eStrings.DialogAuxSpell] = "zaubersprüche";
        stringStore[lang][(int)eStrings.DialogAuxChapter] = "kapitel";
        stringStore[lang][(int)eStrings.DialogAuxScene] = "szene";
        stringStore[lang][(int)eStrings.DialogBackToMenu] = "Zurück zum Hauptmenü.\nSind Sie sicher?";
        stringStore[lang][(int)eStrings.DialogReplayScene] = "Nochmal spielen die Szene.\nSind Sie sicher?";
        stringStore[lang][(int)eStrings.DialogNotEnoughGems] = "Nicht genug Edelsteine.\nWollen Sie mehr zu bekommen?";
        // Contains zero-width spaces before the last word. Both slots are in the same order as
        // English, so ("ZAUBERSPRÜCHE", 200) works unchanged.
        stringStore[lang][(int)eStrings.DialogUnlockWithGems] = "Wollen Sie dieses {0}\nfür {1} Edelsteine \u200B\u200Bentsperren?";
        stringStore[lang][(int)eStrings.DialogExitGame] = "Haben Sie das Spiel beenden?";
        stringStore[lang][(int)eStrings.DialogNoVideosAvailable] = "Noch kein Video zu dieser Zeit.\nVersuchen Sie es später.";
        stringStore[lang][(int)eStrings.DialogRateGame] = "Wenn Sie das Spiel mögen...\nNehmen Sie bitte ein paar Sekunden,\num es zu bewerten. Vielen Dank!";
        // Two zero-width spaces sit between the word and the "!". Formatting with 25 still
        // replaces {0} as usual.
        stringStore[lang][(int)eStrings.DialogFreeGems] = "Herzlichen Glückwunsch!\nSie haben {0} freie Edelsteine\u200B\u200B!";
        stringStore[lang][(int)eStrings.DialogYouAreOffline] = "Diese Funktion funktioniert\nnicht, wenn Sie offline sind.";

        stringStore[lang][(int)eStrings.ChapterI] = "Kapitel I";
        stringStore[lang][(int)eStrings.ChapterII] = "Kapitel II";
        stringStore[lang][(int)eStrings.ChapterIII] = "Kapitel III";
        stringStore[lang][(int)eStrings.ChapterIV] = "Kapitel IV";
        stringStore[lang][(int)eStrings.ChapterV] = "Kapitel V";

        stringStore[lang][(int)eStrings.TheVillage] = "Das Dorf";
        stringStore[lang][(int)eStrings.TheCemetery] = "Der Friedhof";
        stringStore[lang][(int)eStrings.TheForest] = "Der Wald";
        stringStore[lang][(int)eStrings.TheCave] = "Die Höhle";
        stringStore[lang][(int)eStrings.TheDungeons] = "Die Kerker";

        stringStore[lang][(int)eStrings.SceneI] = "Szene I";
        stringStore[lang][(int)eStrings.SceneII] = "Szene II";
        stringStore[lang][(int)eStrings.SceneIII] = "Szene III";
        stringStore[lang][(int)eStrings.SceneIV] = "Szene IV";
        stringStore[lang][(int)eStrings.SceneV] = "Szene V";
        stringStore[lang][(int)eStrings.SceneVI] = "Szene VI";
        stringStore[lang][(int)eStrings.SceneVII] = "Szene VII";
        stringStore[lang][(int)eStrings.SceneVIII] = "Szene VIII";
        stringStore[lang][(int)eStrings.SceneIX] = "Szene IX";
        stringStore[lang][(int)eStrings.SceneX] = "Szene X";
        stringStore[lang][(int)eStrings.SceneXI] = "Szene XI";
        stringStore[lang][(int)eStrings.SceneXII] = "Szene XII";
        stringStore[lang][(int)eStrings.SceneXIII] = "Szene XIII";
        stringStore[lang][(int)eStrings.SceneXIV] = "Szene XIV";
        stringStore[lang][(int)eStrings.SceneXV] = "Szene XV";
        stringStore[lang][(int)eStrings.SceneXVI] = "Szene XVI";
        stringStore[lang][(int)eStrings.SceneXVII] = "Szene XVII";
        stringStore[lang][(int)eStrings.SceneXVIII] = "Szene XVIII";
        stringStore[lang][(int)eStrings.SceneXIX] = "Szene XIX";
        stringStore[lang][(int)eStrings.SceneXX] = "Szene XX";
        stringStore[lang][(int)eStrings.SceneXXI] = "Szene XXI";
        stringStore[lang][(int)eStrings.SceneXXII] = "Szene XXII";
        stringStore[lang][(int)eStrings.SceneXXIII] = "Szene XXIII";
        stringStore[lang][(int)eStrings.SceneXXIV] = "Szene XXIV";
        stringStore[lang][(int)eStrings.SceneXXV] = "Szene XXV";

        stringStore[lang][(int)eStrings.VillageI] = "Niemand in Sicht";
        stringStore[lang][(int)eStrings.VillageII] = "Angst und Kälte";
        stringStore[lang][(int)eStrings.VillageIII] = "Die Taverne";
        stringStore[lang][(int)eStrings.VillageIV] = "Im Inneren des Gasthaus";
        stringStore[lang][(int)eStrings.VillageV] = "Der Sonnenaufgang";
        stringStore[lang][(int)eStrings.CemeteryI] = "Der letzte lebendig";
        stringStore[lang][(int)eStrings.CemeteryII] = "Viele Gräber";
        stringStore[lang][(int)eStrings.CemeteryIII] = "Totengräber Heim";
        stringStore[lang][(int)eStrings.CemeteryIV] = "Suche Zuflucht";
        stringStore[lang][(int)eStrings.CemeteryV] = "In die Dunkelheit";
        stringStore[lang][(int)eStrings.ForestI] = "Ein dunkler Wald";
        stringStore[lang][(int)eStrings.ForestII] = "Der einsame Bauernhof";
        stringStore[lang][(int)eStrings.ForestIII] = "Verloren in der regen";
        stringStore[lang][(int)eStrings.ForestIV] = "Nacht fallen im Tal";
        stringStore[lang][(int)eStrings.ForestV] = "Faszinierende Höhlen";
        stringStore[lang][(int)eStrings.CaveI] = "Geruch des Todes";
        stringStore[lang][(int)eStrings.CaveII] = "Viele starben hier";
        stringStore[lang][(int)eStrings.CaveIII] = "Ein Gate...";
        stringStore[lang][(int)eStrings.CaveIV] = "Schwarze Kunst";
        stringStore[lang][(int)eStrings.CaveV] = "Der Abgrund des Feuers";
        stringStore[lang][(int)eStrings.DungeonsI] = "Endlose Flure";
        stringStore[lang][(int)eStrings.DungeonsII] = "Die Alchemisten Halle";
        stringStore[lang][(int)eStrings.DungeonsIII] = "Grab des Königs";
        stringStore[lang][(int)eStrings.DungeonsIV] = "Ein fernes Licht";
        stringStore[lang][(int)eStrings.DungeonsV] = "Der Tempel";

        stringStore[lang][(int)eStrings.ChgStayAlive] = "Bleib am Leben, für mindestens {0} Horden";
        stringStore[lang][(int)eStrings.ChgStayUnwounded] = "Bleiben unverwundete für mindestens {0} Horden (kontinuierlich)";
        stringStore[lang][(int)eStrings.ChgKillZombies] = "Töte {0} Zombies";
        stringStore[lang][(int)eStrings.ChgKillMonsters] = "Töte {0} Monster";
        stringStore[lang][(int)eStrings.ChgKillWitches] = "Töte {0} Hexen";
        stringStore[lang][(int)eStrings.ChgKillZombiesUnwounded] = "Töte {0} Zombies, unverwundet (kontinuierlich)";
        stringStore[lang][(int)eStrings.ChgKillZombiesForce] = "Töte {0} Zombies mit Macht";
        stringStore[lang][(int)eStrings.ChgKillZombiesSpells] = "Töte {0} Zombies mit Zaubersprüche";
        stringStore[lang][(int)eStrings.ChgKillZombiesDragging] = "Töte {0} Zombies mit einem anderen Zombie (fangen)";
        stringStore[lang][(int)eStrings.ChgKillZombiesAttacking] = "Töte {0} Zombies, wenn sie angreifen";
        stringStore[lang][(int)eStrings.ChgKillZombiesEating] = "Töte {0} Zombies, wenn sie essen andere Zombies";
        stringStore[lang][(int)eStrings.ChgKillMonstersAttacking] = "Töte {0} Monster, wenn sie angreifen";
        stringStore[lang][(int)eStrings.ChgKillWitchesAttacking] = "Töte {0} Hexen, wenn sie Zauber";
        // Keeps the single {0} slot of every challenge text.
        stringStore[lang][(int)eStrings.ChgHitZombies] = "Hit {0} Zombies ohne Macht";
        stringStore[lang][(int)eStrings.ChgHitZombiesHead] = "Hit {0} Zombies in den Kopf ohne Macht";
        stringStore[lang][(int)eStrings.ChgGetZombiesEating] = "Bekommt als {0} Zombies essen andere Zombies";
        stringStore[lang][(int)eStrings.ChgCollectPotions] = "Sammeln Sie mindestens {0} Zaubertränke";
        stringStore[lang][(int)eStrings.ChgCollectLife] = "Sammeln Sie mindestens {0} Lebenspunkte";
        stringStore[lang][(int)eStrings.ChgCollectForce] = "Sammeln Sie mindestens {0} Machtpunkte";
        stringStore[lang][(int)eStrings.ChgCollectGems] = "Sammeln Sie mindestens {0} Edelsteine";
        // Gives only the limit and does not refer to the challenges listed before it, unlike the
        // English text of the same id.
        stringStore[lang][(int)eStrings.ChgLoseMaxLife] = "Verlieren weniger als {0} Lebenspunkte";
        stringStore[lang][(int)eStrings.ChgUseMaxForce] = "Verwenden Sie weniger als {0} Machtpunkte";
        stringStore[lang][(int)eStrings.ChgUseMinSpells] = "Verwenden Sie mindestens {0} Zaubersprüche";
        stringStore[lang][(int)eStrings.ChgUseMaxSpells] = "Verwenden Sie weniger als {0} Zaubersprüche";
        stringStore[lang][(int)eStrings.ChgGetStars] = "Holen Sie sich mindestens {0} Sterne";
        stringStore[lang][(int)eStrings.ChgGetScore] = "Holen Sie sich mindestens {0} Punkten";

        stringStore[lang][(int)eStrings.AdvResistance] = "Größeren\nWiderstand";
        stringStore[lang][(int)eStrings.AdvForceCost] = "Nieder Macht\nVerbrauch";
        stringStore[lang][(int)eStrings.AdvMorePotions] = "Mehr Zaubertränke";
        stringStore[lang][(int)eStrings.AdvRecoverFaster] = "Schnellere\nErholung";
        stringStore[lang][(int)eStrings.AdvHitHarder] = "Hit Schwerer";

        stringStore[lang][(int)eStrings.TheyAreComingMessage] = "Sie kommen...";
        stringStore[lang][(int)eStrings.YouAreDeadMessage] = "Du bist tot";
        stringStore[lang][(int)eStrings.StillAliveMessage] = "Gut gemacht\nNoch am Leben!";
        stringStore[lang][(int)eStrings.FinalWaveMessage] = "Letzte Horde";
        stringStore[lang][(int)eStrings.SuccessMessage] = "Du hast alle Herausforderungen erfüllt!";
        stringStore[lang][(int)eStrings.FailureMessage] = "Du hast versagt...";
        stringStore[lang][(int)eStrings.NewHigScoreMessage] = "Herzlichen Glückwunsch!\nDu hast einen neuen hohe Punktzahl bekommen!";
        stringStore[lang][(int)eStrings.NewHigScoreShortMessage] = "Du hast einen neuen hohe Punktzahl bekommen!";
        stringStore[lang][(int)eStrings.Got1StarMessage] = "Gut gemacht!\nSie haben Ihren ersten Stern bekommen!";
        stringStore[lang][(int)eStrings.Got2StarsMessage] = "Gute Arbeit!\nJetzt haben Sie zwei Sternen!";
        stringStore[lang][(int)eStrings.Got3StarsMessage] = "Ehrfürchtig!\nSie haben 3 Sterne erreicht!";
        stringStore[lang][(int)eStrings.MonsterIsComingMessage] = "Ein Monster kommt!";
        stringStore[lang][(int)eStrings.WitchIsComingMessage] = "Eine Hexe kommt!";
        stringStore[lang][(int)eStrings.Unwounded1WaveMessage] = "Prächtig!\nDu hast noch nicht in diesem Horde verwundet worden!";
        stringStore[lang][(int)eStrings.UnwoundedXWavesMessage] = "Erstaunlich!\nDu hast {0} Horden unverwundet!";
        stringStore[lang][(int)eStrings.ChallengeFulfilledMessage] = "Herausforderung erfüllt!\n";
        stringStore[lang][(int)eStrings.ChallengeFailedMessage] = "Herausforderung gescheitert...\n";
        stringStore[lang][(int)eStrings.NextSceneUnlockedMessage] = "\nDie nächste Szene ist entriegelt!";
        stringStore[lang][(int)eStrings.TrainingDungeon] = "Ausbildung\nKerker";
        stringStore[lang][(int)eStrings.YouAreInvisible] = "Du sind unsichtbar, sie hier...";

        stringStore[lang][(int)eStrings.FirstMsg1] = "Für beste Spielerlebnis wird dringend empfohlen, in einer\ndunklen Umgebung und in der Stille zu spielen, Verwendung\nvon Kopfhörern zu hören wo die Zombies kommen.";
        // Spread over four lines, one more than FirstMsg2 in the other languages.
        stringStore[lang][(int)eStrings.FirstMsg2] = "Dieses Spiel erfordert ein leistungsfähiges Gerät zu spielen\nin der höchsten Qualität. Wenn Sie bemerken, dass das Spiel\nnicht flüssig sind, versuchen Sie, die Verringerung der\nVisuelle Qualität und der Physik in den Einstellungen-Menü.";

        stringStore[lang][(int)eStrings.Rule1] = "Erfüllen Sie die 3 vorgeschlagenen\nHerausforderungen zu entsperren die nächste Szene.";
        stringStore[lang][(int)eStrings.Rule2] = "Töte 30 Zombies, um zur nächsten Horde zu bewegen.";
        stringStore[lang][(int)eStrings.Rule3] = "Bleiben Sie am Leben für 20 Horden,\num die Szene zu vollenden und die höchste Punktzahl.";
        stringStore[lang][(int)eStrings.Rule4] = "Wenn Sie von Lebenspunkte rennen Sie\nsterben, und Sie die Szene wiederholen müssen.";
        stringStore[lang][(int)eStrings.Rule5] = "Sie können nicht Zombies zu töten,\nohne Machtpunkte, aber man kann die\nZombies hit, um sie zu verzögern.";
        stringStore[lang][(int)eStrings.Rule6] = "Ihr Lebenpunkte und Ihre Machtpunkte\nnach und nach im Laufe der Zeit gewonnen.";
        stringStore[lang][(int)eStrings.Rule7] = "Sammeln Sie Zaubertränke, um Ihren\nLebenspunkte und Machtpunkte schnell erholen.";
        stringStore[lang][(int)eStrings.Rule8] = "Sammle Edelsteine, um Vorteile,\nZaubersprüche kaufen und entsperren Szenen.";
        stringStore[lang][(int)eStrings.Rule9] = "Vorteile kaufen, vor dem Starten eines Szene.";
        stringStore[lang][(int)eStrings.Rule10] = "Zaubersprüche kaufen für das Überleben\nin fortgeschrittenen Szenen.";

        stringStore[lang][(int)eStrings.Tip1] = "Nehmen Sie die Zaubertränke nur,\nwenn Sie wirklich brauchen,\nwerden sie nicht verschwinden.";
        stringStore[lang][(int)eStrings.Tip2] = "Halten Sie ein Auge auf Ihre Macht\nbalken, können Sie nicht Zombies,\nohne Machtpunkte zu töten.";
        stringStore[lang][(int)eStrings.Tip3] = "Ohne Machtpunkte können Sie die\nZombies hit, um sie zu verzögern.\nVersuchen Sie, in seinem Kopf.";
        stringStore[lang][(int)eStrings.Tip4] = "Versuchen Sie, ein Zombie fangen und\nhit eine andere. Auf diese Weise\nnutzen Sie weniger Machtpunkten.";
        stringStore[lang][(int)eStrings.Tip5] = "Sie können einen toten Zombie zu fangen und\nzu geben einem anderen Zombie zu essen.";
        stringStore[lang][(int)eStrings.Tip6] = "Wenn nur wenige Zombies bleiben, lassen\nSie sie zu kommen, während die\nLeben / Macht zurückgewonnen werden.";
        stringStore[lang][(int)eStrings.Tip7] = "Achten Sie auf Monster, kann man nur\nstoppen, wenn Sie genug Machtpunkte.";
        stringStore[lang][(int)eStrings.Tip8] = "Hüten Sie sich vor den Hexen Zaubersprüche.\nSie können die Zauber um sie\nberühren zu neutralisieren.";
        stringStore[lang][(int)eStrings.Tip9] = "Kaufen Sie mindestens ein Angriffszauber\nund eine defensive Zauber\nso bald wie möglich.";
        stringStore[lang][(int)eStrings.Tip10] = "Überprüfen Sie die aktuelle Szene Statistiken\ndurch Tippen auf die Pause-Taste.";

		stringStore[lang][(int)eStrings.Credits1] = "Spieldesign, Produktion,\nScripting, Grafik, Ton und Verlag";
		stringStore[lang][(int)eStrings.Credits2] = "\nSam Carter Lane";
		stringStore[lang][(int)eStrings.Credits3] = "( One of the many Spaniards who are suffering the crisis... Cheer up, we can get through this!)";
        stringStore[lang][(int)eStrings.Credits4] = "Testen";
		stringStore[lang][(int)eStrings.Credits5] = "Meine wunderbare Familie und Freunde";
        stringStore[lang][(int)eStrings.Credits6] = "Besonderen Dank an die hervorragende Einkäufe in der Unity Asset Store";
        stringStore[lang][(int)eStrings.Credits7] = "Dieses Spiel ist meiner Familie gewidmet,";
        stringStore[lang][(int)eStrings.Credits8] = "meine Kinder Leo und Max,";
        stringStore[lang][(int)eStrings.Credits9] = "und meine Frau Ana für ihre große Unterstützung";
        stringStore[lang][(int)eStrings.TryThis] = "Versuchen Sie dies";

        #endregion

        #region SPA STRINGS

        // Row 4 is Spanish, matching eLanguageSupported.Spanish. This block is the last one Start
        // runs.
        lang = 4;

        stringStore[lang][(int)eStrings.Wave] = "Horda ";
        stringStore[lang][(int)eStrings.W] = "H";
        stringStore[lang][(int)eStrings.Unwounded] = "Ileso";
        stringStore[lang][(int)eStrings.Loading] = "Cargando...";
        stringStore[lang][(int)eStrings.Leaderboards] = "Marcadores";
        stringStore[lang][(int)eStrings.Achievements] = "Logros";
        stringStore[lang][(int)eStrings.Spells] = "Hechizos";
        stringStore[lang][(int)eStrings.Play] = "Jugar";
        stringStore[lang][(int)eStrings.Store] = "Almacen";
        stringStore[lang][(int)eStrings.Settings] = "Opciones";
        stringStore[lang][(int)eStrings.GameHelp] = "Ayuda";
        stringStore[lang][(int)eStrings.Replay] = "Rejugar";
        stringStore[lang][(int)eStrings.Exit] = "Salir";
        stringStore[lang][(int)eStrings.NextScene] = "Siguiente Escena";
        stringStore[lang][(int)eStrings.MoreGames] = "Mas Juegos";
        // Keeps the line break and the {0} slot of the other rows: "VER VIDEO\n50 GEMAS GRATIS"
        // after formatting with 50.
        stringStore[lang][(int)eStrings.FreeGems] = "Ver Video\n{0} Gemas Gratis";
		
        stringStore[lang][(int)eStrings.Language] = "Idioma";
        stringStore[lang][(int)eStrings.English] = "Ingles";
        stringStore[lang][(int)eStrings.French] = "Frances";
        stringStore[lang][(int)eStrings.Italian] = "Italiano";
        stringStore[lang][(int)eStrings.German] = "Aleman";
        stringStore[lang][(int)eStrings.Spanish] = "Español";
        stringStore[lang][(int)eStrings.ZombieFont] = "Fuente Zombie";
        stringStore[lang][(int)eStrings.WideAngleView] = "Vista Gran Angular";
        stringStore[lang][(int)eStrings.VisualQuality] = "Calidad Visual";
        stringStore[lang][(int)eStrings.Low] = "Baja";
        stringStore[lang][(int)eStrings.Medium] = "Media";
        stringStore[lang][(int)eStrings.High] = "Alta";
        stringStore[lang][(int)eStrings.PhysicsQuality] = "Calidad Fisicas";
        stringStore[lang][(int)eStrings.SoundVolume] = "Volumen Sonido";
        stringStore[lang][(int)eStrings.AmbientSound] = "Sonido Ambiente";
        stringStore[lang][(int)eStrings.HeartAndBreathing] = "Corazon y Respiracion";

        stringStore[lang][(int)eStrings.Score] = "Puntuacion";
        stringStore[lang][(int)eStrings.HighScore] = "Max Puntuacion";
        stringStore[lang][(int)eStrings.FinalScore] = "Puntuacion Final";
        stringStore[lang][(int)eStrings.SceneStats] = "Estadisticas de la Escena";
        stringStore[lang][(int)eStrings.WavesCompleted] = "Hordas Completadas";
        stringStore[lang][(int)eStrings.MaxWavesUnwounded] = "Max Hordas Ileso";
        stringStore[lang][(int)eStrings.TotalKilled] = "Muertos Totales";
        stringStore[lang][(int)eStrings.KilledZombies] = "Zombies Muertos";
        stringStore[lang][(int)eStrings.KilledMonsters] = "Monstruos Muertos";
        stringStore[lang][(int)eStrings.KilledWitches] = "Brujas Muertas";
        stringStore[lang][(int)eStrings.SpellsUsed] = "Hechizos Usados";
        stringStore[lang][(int)eStrings.LifeLost] = "Vida Perdida";
        stringStore[lang][(int)eStrings.ForceUsed] = "Fuerza Usada";
        stringStore[lang][(int)eStrings.PotionsCollected] = "Pociones Recogidas";
        stringStore[lang][(int)eStrings.LifeCollected] = "Vida Recogida";
        stringStore[lang][(int)eStrings.ForceCollected] = "Fuerza Recogida";
        stringStore[lang][(int)eStrings.Gems] = "Gemas";
        stringStore[lang][(int)eStrings.GemsCollected] = "Gemas Recogidas";
        stringStore[lang][(int)eStrings.TotalGems] = "Total Gemas";
        stringStore[lang][(int)eStrings.GamePaused] = "Juego en Pausa";

        stringStore[lang][(int)eStrings.Select] = "Selecciona";
        stringStore[lang][(int)eStrings.BuyToUnlockChapter] = "Compra para desbloquear,\no completa el capitulo anterior.";
        stringStore[lang][(int)eStrings.BuyToUnlockScene] = "Compra para desbloquear, o completa\ntodos los retos de la escena anterior.";
        stringStore[lang][(int)eStrings.Purchased] = "Comprado y Activado";
        stringStore[lang][(int)eStrings.PlaySandbox] = "Jugar Sandbox\n( Entrenamiento )";
        
        stringStore[lang][(int)eStrings.Controls] = "Controles";
        stringStore[lang][(int)eStrings.Rules] = "Reglas";
        stringStore[lang][(int)eStrings.Rule] = "Regla";
        stringStore[lang][(int)eStrings.Tips] = "Consejos";
        stringStore[lang][(int)eStrings.Tip] = "Consejo";
        stringStore[lang][(int)eStrings.Credits] = "Creditos";
        stringStore[lang][(int)eStrings.TapZombie] = "Tocar zombie";
        stringStore[lang][(int)eStrings.TapZombieDesc] = "Golpear zombie";
        stringStore[lang][(int)eStrings.Slide1Finger] = "Deslizar un dedo";
        stringStore[lang][(int)eStrings.Slide1FingerDesc] = "Golpear varios zombies";
        stringStore[lang][(int)eStrings.HoldZombie] = "Mantener en zombie";
        stringStore[lang][(int)eStrings.HoldZombieDesc] = "Arrastrar zombie";
        stringStore[lang][(int)eStrings.TapItem] = "Tocar pocion";
        stringStore[lang][(int)eStrings.TapItemDesc] = "Tomar pocion";
        stringStore[lang][(int)eStrings.Slide2Fingers] = "Deslizar dos dedos";
        stringStore[lang][(int)eStrings.Slide2FingersDesc] = "Rotar camara";
        stringStore[lang][(int)eStrings.LifeBar] = "Vida";
        stringStore[lang][(int)eStrings.ForceBar] = "Fuerza";
        stringStore[lang][(int)eStrings.CrystalBall] = "Bola de cristal\n( Detecta zombies )";
        stringStore[lang][(int)eStrings.TapBars] = "Tocar barras";
        stringStore[lang][(int)eStrings.TapBarsDesc] = "Cambiar vida / fuerza";

        stringStore[lang][(int)eStrings.RemoveAds] = "Eliminar Publicidad";
        stringStore[lang][(int)eStrings.GemsDoubler] = "Doblar Gemas";
        stringStore[lang][(int)eStrings.SmallGemsPack] = "Paquete de Gemas Pequeño";
        stringStore[lang][(int)eStrings.MediumGemsPack] = "Paquete de Gemas Mediano";
        stringStore[lang][(int)eStrings.LargeGemsPack] = "Paquete de Gemas Grande";
        stringStore[lang][(int)eStrings.HugeGemsPack] = "Paquete de Gemas Enorme";
        stringStore[lang][(int)eStrings.SuperGemsPack] = "Super Paquete de Gemas";
        stringStore[lang][(int)eStrings.UnlockAllChapters] = "Desbloquear Capitulos";
        stringStore[lang][(int)eStrings.UnlockAllSpells] = "Desbloquear Hechizos";
        stringStore[lang][(int)eStrings.UnlockAll] = "Desbloquear Todo";

        stringStore[lang][(int)eStrings.RemoveAdsDesc] = "Elimina toda la publicidad dentro del juego.";
        stringStore[lang][(int)eStrings.GemsDoublerDesc] = "Dobla la cantidad de gemas recogidas en el juego.";
        stringStore[lang][(int)eStrings.SmallGemsPackDesc] = "Proporciona un paquete de {0} gemas.";
        stringStore[lang][(int)eStrings.MediumGemsPackDesc] = "Proporciona un paquete de {0} gemas.";
        stringStore[lang][(int)eStrings.LargeGemsPackDesc] = "Proporciona un paquete de {0} gemas.";
        stringStore[lang][(int)eStrings.HugeGemsPackDesc] = "Proporciona un paquete de {0} gemas.";
        stringStore[lang][(int)eStrings.SuperGemsPackDesc] = "Proporciona un paquete de {0} gemas.";
        stringStore[lang][(int)eStrings.UnlockAllChaptersDesc] = "Desbloquea todos los capitulos del juego.";
        stringStore[lang][(int)eStrings.UnlockAllSpellsDesc] = "Desbloquea todos los hechizos del juego.";
        stringStore[lang][(int)eStrings.UnlockAllDesc] = "Desbloquea todos los hechizos y capitulos\ndel juego. Tambien elimina toda la publicidad.";

        stringStore[lang][(int)eStrings.Force] = "Fuerza";
        stringStore[lang][(int)eStrings.FireBall] = "Bola de Fuego";
        stringStore[lang][(int)eStrings.FireWall] = "Muro de Fuego";
        stringStore[lang][(int)eStrings.LightningBall] = "Bola de Rayos";
        stringStore[lang][(int)eStrings.LightningBolt] = "Rayo";
        stringStore[lang][(int)eStrings.RainbowBall] = "Bola Arco Iris";
        stringStore[lang][(int)eStrings.Whirlwind] = "Torbellino";
        stringStore[lang][(int)eStrings.BlackHole] = "Agujero Negro";
        stringStore[lang][(int)eStrings.Slowdown] = "Ralentizacion";
        stringStore[lang][(int)eStrings.Paralysis] = "Paralisis";
        stringStore[lang][(int)eStrings.Shield] = "Escudo";
        stringStore[lang][(int)eStrings.ForceShield] = "Escudo de Fuerza";

        stringStore[lang][(int)eStrings.ForceDesc] = "Permite golpear y matar a todo tipo de zombies,\nademas de mover y lanzar zombies muertos.\nTambien permite neutralizar hechizos de brujas.";
        stringStore[lang][(int)eStrings.FireBallDesc] = "Lanza una bola de fuego que estalla a los pocos\nsegundos matando a todos los zombies cercanos.";
        stringStore[lang][(int)eStrings.FireWallDesc] = "Genera un muro de fuego que mata a todos\nlos zombies que intentan cruzarlo.";
        stringStore[lang][(int)eStrings.LightningBallDesc] = "Lanza una bola de rayos que rebota y\nestalla a los pocos segundos matando a\ntodos los zombies cercanos.";
        stringStore[lang][(int)eStrings.LightningBoltDesc] = "Invoca un rayo que fulmina a todos los\nzombies cercanos de forma inmediata.";
        stringStore[lang][(int)eStrings.RainbowBallDesc] = "Lanza una bola de luz que persigue al zombie\nmas cercano, estallando y matando a todos\nlos zombies cercanos.";
        stringStore[lang][(int)eStrings.WhirlwindDesc] = "Genera un torbellino que arrastra y mata\na todos los zombies a media distancia.";
        stringStore[lang][(int)eStrings.BlackHoleDesc] = "Genera un agujero negro que atrae y\nhace desaparecer a todos los zombies.";
        stringStore[lang][(int)eStrings.SlowdownDesc] = "Ralentiza el movimiento de todos\nlos zombies durante {0} segundos.";
        stringStore[lang][(int)eStrings.ParalysisDesc] = "Paraliza a todos zombies durante {0} segundos.";
        stringStore[lang][(int)eStrings.ShieldDesc] = "Genera un escudo defensivo que repele a todos\nlos zombies que se acercan durante {0} segundos.";
        stringStore[lang][(int)eStrings.ForceShieldDesc] = "Genera un escudo de fuerza que golpea\ny mata a todos los zombies que\nse acercan durante {0} segundos.";
        stringStore[lang][(int)eStrings.SpellLevelI] = "Hechizo de Nivel I";
        stringStore[lang][(int)eStrings.SpellLevelII] = "Hechizo de Nivel II";
        stringStore[lang][(int)eStrings.SpellLevelIII] = "Hechizo de Nivel III";
        stringStore[lang][(int)eStrings.SpellLevelIV] = "Hechizo de Nivel IV";
        stringStore[lang][(int)eStrings.SpellLevelV] = "Hechizo de Nivel V";

        stringStore[lang][(int)eStrings.DialogAuxSpell] = "hechizo";
        stringStore[lang][(int)eStrings.DialogAuxChapter] = "capitulo";
        stringStore[lang][(int)eStrings.DialogAuxScene] = "escena";
        // The opening ¿ and ¡ marks have no case, so ToUpper leaves them unchanged: this returns
        // "VOLVER AL MENU PRINCIPAL.\n¿ESTAS SEGURO?".
        stringStore[lang][(int)eStrings.DialogBackToMenu] = "Volver al Menu Principal.\n¿Estas seguro?";
        stringStore[lang][(int)eStrings.DialogReplayScene] = "Rejugar la Escena.\n¿Estas seguro?";
        stringStore[lang][(int)eStrings.DialogNotEnoughGems] = "No tienes gemas suficientes.\n¿Quieres conseguir mas?";
        // The line break comes before {0}, as in Italian; with ("HECHIZO", 200) the second line
        // reads "HECHIZO POR 200 GEMAS?".
        stringStore[lang][(int)eStrings.DialogUnlockWithGems] = "¿Quieres desbloquear este\n{0} por {1} gemas?";
        stringStore[lang][(int)eStrings.DialogExitGame] = "¿Quieres salir del juego?";
        stringStore[lang][(int)eStrings.DialogNoVideosAvailable] = "No hay videos disponibles en\neste momento. Intentalo mas tarde.";
        stringStore[lang][(int)eStrings.DialogRateGame] = "Si te gusta el juego...\nPor favor, dedica unos segundos\npara calificarlo. ¡Gracias!";
        stringStore[lang][(int)eStrings.DialogFreeGems] = "¡Enhorabuena!\nHas conseguido {0} gemas gratis.";
        stringStore[lang][(int)eStrings.DialogYouAreOffline] = "Esta caracteristica no funciona\nsi estas desconectado.";

        stringStore[lang][(int)eStrings.ChapterI] = "Capitulo I";
        stringStore[lang][(int)eStrings.ChapterII] = "Capitulo II";
        stringStore[lang][(int)eStrings.ChapterIII] = "Capitulo III";
        stringStore[lang][(int)eStrings.ChapterIV] = "Capitulo IV";
        stringStore[lang][(int)eStrings.ChapterV] = "Capitulo V";

        stringStore[lang][(int)eStrings.TheVillage] = "El Pueblo";
        stringStore[lang][(int)eStrings.TheCemetery] = "El Cementerio";
        stringStore[lang][(int)eStrings.TheForest] = "El Bosque";
        stringStore[lang][(int)eStrings.TheCave] = "La Cueva";
        stringStore[lang][(int)eStrings.TheDungeons] = "Las Mazmorras";

        stringStore[lang][(int)eStrings.SceneI] = "Escena I";
        stringStore[lang][(int)eStrings.SceneII] = "Escena II";
        stringStore[lang][(int)eStrings.SceneIII] = "Escena III";
        stringStore[lang][(int)eStrings.SceneIV] = "Escena IV";
        stringStore[lang][(int)eStrings.SceneV] = "Escena V";
        stringStore[lang][(int)eStrings.SceneVI] = "Escena VI";
        stringStore[lang][(int)eStrings.SceneVII] = "Escena VII";
        stringStore[lang][(int)eStrings.SceneVIII] = "Escena VIII";
        stringStore[lang][(int)eStrings.SceneIX] = "Escena IX";
        stringStore[lang][(int)eStrings.SceneX] = "Escena X";
        stringStore[lang][(int)eStrings.SceneXI] = "Escena XI";
        stringStore[lang][(int)eStrings.SceneXII] = "Escena XII";
        stringStore[lang][(int)eStrings.SceneXIII] = "Escena XIII";
        stringStore[lang][(int)eStrings.SceneXIV] = "Escena XIV";
        stringStore[lang][(int)eStrings.SceneXV] = "Escena XV";
        stringStore[lang][(int)eStrings.SceneXVI] = "Escena XVI";
        stringStore[lang][(int)eStrings.SceneXVII] = "Escena XVII";
        stringStore[lang][(int)eStrings.SceneXVIII] = "Escena XVIII";
        stringStore[lang][(int)eStrings.SceneXIX] = "Escena XIX";
        stringStore[lang][(int)eStrings.SceneXX] = "Escena XX";
        stringStore[lang][(int)eStrings.SceneXXI] = "Escena XXI";
        stringStore[lang][(int)eStrings.SceneXXII] = "Escena XXII";
        stringStore[lang][(int)eStrings.SceneXXIII] = "Escena XXIII";
        stringStore[lang][(int)eStrings.SceneXXIV] = "Escena XXIV";
        stringStore[lang][(int)eStrings.SceneXXV] = "Escena XXV";

        stringStore[lang][(int)eStrings.VillageI] = "Nadie a la vista";
        stringStore[lang][(int)eStrings.VillageII] = "Miedo y frio";
        stringStore[lang][(int)eStrings.VillageIII] = "La taberna";
        stringStore[lang][(int)eStrings.VillageIV] = "Dentro de la posada";
        stringStore[lang][(int)eStrings.VillageV] = "El amanecer";
        stringStore[lang][(int)eStrings.CemeteryI] = "El ultimo con vida";
        stringStore[lang][(int)eStrings.CemeteryII] = "Muchas tumbas";
        stringStore[lang][(int)eStrings.CemeteryIII] = "La guarida del sepulturero";
        stringStore[lang][(int)eStrings.CemeteryIV] = "Buscando refugio";
        stringStore[lang][(int)eStrings.CemeteryV] = "Dentro de la oscuridad";
        stringStore[lang][(int)eStrings.ForestI] = "Un bosque tenebroso";
        stringStore[lang][(int)eStrings.ForestII] = "La granja solitaria";
        stringStore[lang][(int)eStrings.ForestIII] = "Perdido bajo la lluvia";
        stringStore[lang][(int)eStrings.ForestIV] = "Anochecer en el llano";
        stringStore[lang][(int)eStrings.ForestV] = "Cuevas misteriosas";
        stringStore[lang][(int)eStrings.CaveI] = "Olor a muerte";
        stringStore[lang][(int)eStrings.CaveII] = "Muchos murieron aqui";
        stringStore[lang][(int)eStrings.CaveIII] = "Una puerta hacia...";
        stringStore[lang][(int)eStrings.CaveIV] = "Magia negra";
        stringStore[lang][(int)eStrings.CaveV] = "El abismo de fuego";
        stringStore[lang][(int)eStrings.DungeonsI] = "Interminables corredores";
        stringStore[lang][(int)eStrings.DungeonsII] = "La sala del alquimista";
        stringStore[lang][(int)eStrings.DungeonsIII] = "El sepulcro del rey";
        stringStore[lang][(int)eStrings.DungeonsIV] = "Una luz distante";
        stringStore[lang][(int)eStrings.DungeonsV] = "El templo";

        stringStore[lang][(int)eStrings.ChgStayAlive] = "Sigue vivo durante al menos {0} hordas";
        stringStore[lang][(int)eStrings.ChgStayUnwounded] = "Permanece ileso durante al menos {0} hordas (de forma seguida)";
        stringStore[lang][(int)eStrings.ChgKillZombies] = "Mata {0} zombies";
        stringStore[lang][(int)eStrings.ChgKillMonsters] = "Mata {0} monstruos";
        stringStore[lang][(int)eStrings.ChgKillWitches] = "Mata {0} brujas";
        stringStore[lang][(int)eStrings.ChgKillZombiesUnwounded] = "Mata {0} zombies sin ser herido (de forma seguida)";
        stringStore[lang][(int)eStrings.ChgKillZombiesForce] = "Mata {0} zombies usando fuerza";
        stringStore[lang][(int)eStrings.ChgKillZombiesSpells] = "Mata {0} zombies usando hechizos";
        stringStore[lang][(int)eStrings.ChgKillZombiesDragging] = "Mata {0} zombies arrastrando otro zombie";
        stringStore[lang][(int)eStrings.ChgKillZombiesAttacking] = "Mata {0} zombies cuando te esten atacando";
        stringStore[lang][(int)eStrings.ChgKillZombiesEating] = "Mata {0} zombies cuando esten comiendo otros zombies";
        stringStore[lang][(int)eStrings.ChgKillMonstersAttacking] = "Mata {0} monstruos cuando te esten atacando";
        stringStore[lang][(int)eStrings.ChgKillWitchesAttacking] = "Mata {0} brujas cuando te esten lanzando hechizos";
        stringStore[lang][(int)eStrings.ChgHitZombies] = "Golpea {0} zombies sin usar fuerza";
        stringStore[lang][(int)eStrings.ChgHitZombiesHead] = "Golpea {0} zombies en la cabeza sin usar fuerza";
        stringStore[lang][(int)eStrings.ChgGetZombiesEating] = "Consigue que {0} zombies se coman a otros zombies";
        stringStore[lang][(int)eStrings.ChgCollectPotions] = "Recoge al menos {0} pociones";
        stringStore[lang][(int)eStrings.ChgCollectLife] = "Recoge al menos {0} puntos de vida";
        stringStore[lang][(int)eStrings.ChgCollectForce] = "Recoge al menos {0} puntos de fuerza";
        stringStore[lang][(int)eStrings.ChgCollectGems] = "Recoge al menos {0} gemas";
        stringStore[lang][(int)eStrings.ChgLoseMaxLife] = "Pierde menos de {0} puntos de vida hasta lograr lo anterior";
        stringStore[lang][(int)eStrings.ChgUseMaxForce] = "Usa menos de {0} puntos de fuerza para lograr lo anterior";
        stringStore[lang][(int)eStrings.ChgUseMinSpells] = "Usa como minimo {0} hechizos";
        stringStore[lang][(int)eStrings.ChgUseMaxSpells] = "Usa menos de {0} hechizos para lograr lo anterior";
        stringStore[lang][(int)eStrings.ChgGetStars] = "Consigue un minimo de {0} estrellas";
        stringStore[lang][(int)eStrings.ChgGetScore] = "Consigue un minimo de {0} de puntuacion";

        stringStore[lang][(int)eStrings.AdvResistance] = "Mayor\nResistencia";
        stringStore[lang][(int)eStrings.AdvForceCost] = "Menor Consumo\nde Fuerza";
        stringStore[lang][(int)eStrings.AdvMorePotions] = "Mas Pociones";
        stringStore[lang][(int)eStrings.AdvRecoverFaster] = "Recuperacion\nmas Rapida";
        stringStore[lang][(int)eStrings.AdvHitHarder] = "Golpear\nmas Fuerte";

        stringStore[lang][(int)eStrings.TheyAreComingMessage] = "Se estan acercando...";
        stringStore[lang][(int)eStrings.YouAreDeadMessage] = "Estas muerto";
        stringStore[lang][(int)eStrings.StillAliveMessage] = "Bien hecho\n¡Todavia estas vivo!";
        stringStore[lang][(int)eStrings.FinalWaveMessage] = "Horda final";
        stringStore[lang][(int)eStrings.SuccessMessage] = "¡Has completado todos los retos!";
        stringStore[lang][(int)eStrings.FailureMessage] = "Has fallado...";
        stringStore[lang][(int)eStrings.NewHigScoreMessage] = "¡Felicidades!\n¡Has conseguido una nueva puntuacion maxima!";
        stringStore[lang][(int)eStrings.NewHigScoreShortMessage] = "¡Has conseguido una nueva puntuacion maxima!";
        stringStore[lang][(int)eStrings.Got1StarMessage] = "¡Vas bien!\n¡Has conseguido tu primera estrella!";
        stringStore[lang][(int)eStrings.Got2StarsMessage] = "¡Buen trabajo!\n¡Ahora tienes 2 estrellas!";
        stringStore[lang][(int)eStrings.Got3StarsMessage] = "¡Impresionante!\n¡Has alcanzado las 3 estrellas!";
        stringStore[lang][(int)eStrings.MonsterIsComingMessage] = "¡Un monstruo viene hacia aqui!";
        stringStore[lang][(int)eStrings.WitchIsComingMessage] = "¡Una bruja esta cerca!";
        stringStore[lang][(int)eStrings.Unwounded1WaveMessage] = "¡Has salido ileso de esta horda!";
        // Starts and ends with paired ¡ and ! marks around a line break. The {0} slot takes the
        // wave count.
        stringStore[lang][(int)eStrings.UnwoundedXWavesMessage] = "¡Asombroso!\n¡Llevas ileso {0} hordas!";
        stringStore[lang][(int)eStrings.ChallengeFulfilledMessage] = "¡Reto completado!\n";
        stringStore[lang][(int)eStrings.ChallengeFailedMessage] = "Reto fallado...\n";
        stringStore[lang][(int)eStrings.NextSceneUnlockedMessage] = "\n¡La siguiente escena esta desbloqueada!";
        stringStore[lang][(int)eStrings.TrainingDungeon] = "Mazmorra de\nentrenamiento";
        stringStore[lang][(int)eStrings.YouAreInvisible] = "Eres invisible aqui para ellos...";

        stringStore[lang][(int)eStrings.FirstMsg1] = "Para conseguir la mejor experiencia de juego se recomienda\njugar en un entorno a oscuras y en silencio, utilizando\nauriculares para oir por donde vienen los zombies.";
        stringStore[lang][(int)eStrings.FirstMsg2] = "Este juego requiere un dispositivo de cierta potencia para\njugar a la maxima calidad. Si notas que el juego no va fluido\nprueba a bajar las calidades visuales y de fisicas.";

        stringStore[lang][(int)eStrings.Rule1] = "Completa los 3 retos propuestos\npara desbloquear la siguiente escena.";
        stringStore[lang][(int)eStrings.Rule2] = "Mata 30 zombies para pasar\na la siguiente horda.";
        stringStore[lang][(int)eStrings.Rule3] = "Aguanta 20 hordas para terminar la\nescena vivo y conseguir la maxima puntuacion.";
        stringStore[lang][(int)eStrings.Rule4] = "Si te quedas sin vida mueres,\ny tendras que rejugar la escena.";
        stringStore[lang][(int)eStrings.Rule5] = "Si te quedas sin fuerza no podras\nmatar zombies, pero podras\ngolpearles para retrasarlos.";
        stringStore[lang][(int)eStrings.Rule6] = "Tu vida y tu fuerza se recuperan\npoco a poco con el tiempo.";
        stringStore[lang][(int)eStrings.Rule7] = "Recoge pociones para reponer\ntu vida y tu fuerza rapidamente.";
        stringStore[lang][(int)eStrings.Rule8] = "Recoge gemas para poder comprar ventajas,\nhechizos y desbloquear escenas.";
        stringStore[lang][(int)eStrings.Rule9] = "Compra ventajas antes de comenzar una escena.";
        stringStore[lang][(int)eStrings.Rule10] = "Compra hechizos para poder\nsobrevivir en escenas avanzadas.";

        stringStore[lang][(int)eStrings.Tip1] = "Coge las pociones solo cuando lo necesites,\nno desapareceran.";
        stringStore[lang][(int)eStrings.Tip2] = "Vigila tu barra de fuerza,\nsi se agota no podras matar zombies.";
        stringStore[lang][(int)eStrings.Tip3] = "Si te quedas sin fuerza podras golpear\na los zombies para retrasarlos.\nPrueba a darles en la cabeza.";
        stringStore[lang][(int)eStrings.Tip4] = "Intenta arrastrar a un zombie y\ngolpear a otros. Usaras menos fuerza.";
        stringStore[lang][(int)eStrings.Tip5] = "Puedes arrastrar a un zombie muerto y\ndarselo a otro zombie para que se lo coma.";
        stringStore[lang][(int)eStrings.Tip6] = "Cuando queden pocos zombies de una horda,\ndeja que se acerquen mientras se recuperan\ntu vida y tu fuerza.";
        stringStore[lang][(int)eStrings.Tip7] = "Atento a los monstruos, solo puedes\ndetenerlos si tienes suficiente fuerza.";
        stringStore[lang][(int)eStrings.Tip8] = "Cuidado con los hechizos de las brujas.\nPuedes neutralizarlos tocando sobre ellos.";
        stringStore[lang][(int)eStrings.Tip9] = "Compra al menos un hechizo de ataque y\notro de defensa en cuanto te sea posible.";
        stringStore[lang][(int)eStrings.Tip10] = "Comprueba tus progresos en la escena\nactual pulsando el boton de pausa.";

		stringStore[lang][(int)eStrings.Credits1] = "Diseño de Juego, Produccion,\nProgramacion, Arte, Sonido y Publicacion";
		stringStore[lang][(int)eStrings.Credits2] = "\nSam Carter Lane";
        stringStore[lang][(int)eStrings.Credits3] = "( Uno de tantos españoles que estan sufriendo la crisis... ¡Animo, podemos salir de esta! )";
        stringStore[lang][(int)eStrings.Credits4] = "Testeo";
		stringStore[lang][(int)eStrings.Credits5] = "Mi estupenda familia y amigos";
        stringStore[lang][(int)eStrings.Credits6] = "Agradecimiento especial a las excelentes compras en el Unity Asset Store";
        stringStore[lang][(int)eStrings.Credits7] = "Este juego esta dedicado a mi familia,";
        stringStore[lang][(int)eStrings.Credits8] = "a mis hijos Leo y Max,";
        stringStore[lang][(int)eStrings.Credits9] = "y a mi mujer Ana por su gran apoyo";
        // The final assignment in Start. Once it runs, every slot written in all five blocks is
        // available to GetString.
        stringStore[lang][(int)eStrings.TryThis] = "Intenta esto";

        #endregion

        #endregion
    }

    /// <summary>
    /// Maps a Unity SystemLanguage, such as the value of Application.systemLanguage, to a supported
    /// language. Only English, French, Italian, German and Spanish have a match. Every other value,
    /// including SystemLanguage.Unknown, returns English; Portuguese, for example, gives
    /// eLanguageSupported.English. It reads no static state, so it works before Start has run.
    /// </summary>
    public static eLanguageSupported GetLanguage(SystemLanguage systemLanguage)
    {
        // The preset value is the fallback: the switch below has no default branch and leaves it
        // unchanged for any language it does not list.
        eLanguageSupported lang = eLanguageSupported.English;

        // The English case assigns the value lang already holds, so only the four other cases
        // change the result.
        switch (systemLanguage) 
        {
            case SystemLanguage.English:	lang = eLanguageSupported.English;	break;
            case SystemLanguage.French:	    lang = eLanguageSupported.French;	break;
            case SystemLanguage.Italian:	lang = eLanguageSupported.Italian;	break;
            case SystemLanguage.German:	    lang = eLanguageSupported.German;	break;
            case SystemLanguage.Spanish:	lang = eLanguageSupported.Spanish;	break;
        }

        // The returned value is always one of the five real languages, never MaxLanguages, so it
        // is a safe index into both static arrays.
        return lang;
    }

    /// <summary>
    /// Reads the language from GameManager's settings on every call and caches nothing here. A
    /// change to that setting takes effect on the next GetString or GetCurrentCultureInfo call.
    /// </summary>
    public static LanguageManager.eLanguageSupported GetCurrentLanguage()
    {
        // If this field holds MaxLanguages or any value above 4, GetString and
        // GetCurrentCultureInfo index past the end of their arrays and throw
        // IndexOutOfRangeException.
        return GameManager.settings.language;
    }

    /// <summary>
    /// Returns the culture Start built for the current language, the same one GetString uses for
    /// upper-casing. Each call for the same language returns the same shared object. It throws
    /// NullReferenceException if called before Start has run.
    /// </summary>
    public static CultureInfo GetCurrentCultureInfo()
    {
        // The enum value is used as the array index. Start placed the cultures in the matching
        // order, so French, value 1, gives the fr-FR culture.
        int lang = (int)GetCurrentLanguage();
        return cultureInfo[lang];
    }

    /// <summary>
    /// Returns the culture for any given language, not only the current one. This lets a caller
    /// format for a language other than the one GetString uses. MaxLanguages, value 5, is out of
    /// range for the array.
    /// </summary>
    public static CultureInfo GetCultureInfo(eLanguageSupported language)
    {
        return cultureInfo[(int)language];
    }

    /// <summary>
    /// Looks up the text for id in the current language's row and returns an upper-cased copy. The
    /// stored value is never changed, and each call builds a new string. For the French row,
    /// GetString(eStrings.Wave) returns "VAGUE " with its trailing space kept. Slots no block
    /// assigned come back as null.
    /// </summary>
    public static string GetString(eStrings id)
    {
        // The language is read once and used for both the row lookup and the culture below. Both
        // therefore come from the same setting value even if that setting changes during the call.
        eLanguageSupported lang = GetCurrentLanguage();
        // Both indexes are plain enum casts: an id at or beyond MaxStringsPerLanguage, or a
        // language at or beyond MaxLanguages, throws IndexOutOfRangeException.
        string s = stringStore[(int)lang][(int)id];
        // Slots no block assigned hold null. Skipping ToUpper for them avoids a
        // NullReferenceException, so they return null instead.
        if (s != null)
        {
            // Upper-cased with the game language's entry in cultureInfo, not the device's culture.
            // Letters with accents, such as in "Scène", are upper-cased along with the rest.
            s = s.ToUpper(cultureInfo[(int)lang]);
        }
        // Returns the upper-cased copy, or null for an unassigned slot. Format slots such as {0}
        // come through unchanged, so a caller can format the result directly.
        return (s);
    }
}
