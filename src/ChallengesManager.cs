/*
 * Holds the level's three challenges in static fields that the menus read. Start copies the
 * current scene's row from the table into chgData, clears the fulfilled flag, reads whether the
 * next scene is already open, and runs Update once so the flags are set before the first frame.
 * Each Update then re-checks every challenge against the run's counters in PlayerManager's stats.
 * When all three are met, it unlocks the next scene and saves the game, once per run.
 * GetChallengeString and GetStatsValue read chgData, so they show the current scene only after
 * Start has run.
 */
using UnityEngine;

/// <summary>
/// The level's three challenges: a text with its target and the player's value in this run.
/// Fulfilling all three unlocks the next scene.
/// </summary>
public class ChallengesManager : MonoBehaviour
{
	/// <summary>
	/// A struct, so copying a row copies its values, and changes to a copy never reach the table.
	/// </summary>
	public struct sChgData
	{
		// One of the texts ChgStayAlive..ChgGetScore, with {0} for the target
		public LanguageManager.eStrings idString;
		/// <summary>
		/// For most challenges the run's value must reach this number; for the limits chosen by
		/// IsLimit it must stay strictly below it.
		/// </summary>
		public int target;
		public bool bAchieved;

		public sChgData(LanguageManager.eStrings idString, int target)
		{
			this.idString = idString;
			this.target = target;
			bAchieved = false;
		}
	};

	/// <summary>
	/// Always three entries, overwritten by Start for each scene; the menus index it 0..2.
	/// </summary>
	public static sChgData[] chgData = new sChgData[3];
	public static bool bChallengesFulfilled;
	/// <summary>
	/// Guards the unlock in Update, so the save runs at most once per run.
	/// </summary>
	public static bool bNextSceneUnlocked;

	// Challenges of each scene, in SceneData.eScene order up to the sandbox
	static readonly sChgData[][] sceneChallenges =
	{
		Chg(LanguageManager.eStrings.ChgStayAlive, 5, LanguageManager.eStrings.ChgKillZombies, 100, LanguageManager.eStrings.ChgCollectPotions, 3),
		Chg(LanguageManager.eStrings.ChgStayAlive, 7, LanguageManager.eStrings.ChgKillZombies, 150, LanguageManager.eStrings.ChgCollectGems, 50),
		Chg(LanguageManager.eStrings.ChgStayAlive, 9, LanguageManager.eStrings.ChgStayUnwounded, 2, LanguageManager.eStrings.ChgCollectLife, 100),
		Chg(LanguageManager.eStrings.ChgStayAlive, 11, LanguageManager.eStrings.ChgKillZombies, 250, LanguageManager.eStrings.ChgUseMaxForce, 2000),
		Chg(LanguageManager.eStrings.ChgStayAlive, 13, LanguageManager.eStrings.ChgKillMonsters, 1, LanguageManager.eStrings.ChgGetStars, 1),
		Chg(LanguageManager.eStrings.ChgStayAlive, 10, LanguageManager.eStrings.ChgKillMonsters, 3, LanguageManager.eStrings.ChgCollectForce, 150),
		Chg(LanguageManager.eStrings.ChgStayAlive, 12, LanguageManager.eStrings.ChgStayUnwounded, 3, LanguageManager.eStrings.ChgCollectPotions, 6),
		Chg(LanguageManager.eStrings.ChgStayAlive, 14, LanguageManager.eStrings.ChgKillZombies, 350, LanguageManager.eStrings.ChgLoseMaxLife, 300),
		Chg(LanguageManager.eStrings.ChgStayAlive, 16, LanguageManager.eStrings.ChgKillMonsters, 5, LanguageManager.eStrings.ChgCollectGems, 100),
		Chg(LanguageManager.eStrings.ChgStayAlive, 18, LanguageManager.eStrings.ChgGetStars, 2, LanguageManager.eStrings.ChgUseMinSpells, 3),
		Chg(LanguageManager.eStrings.ChgStayAlive, 12, LanguageManager.eStrings.ChgKillWitches, 1, LanguageManager.eStrings.ChgCollectLife, 200),
		Chg(LanguageManager.eStrings.ChgStayAlive, 14, LanguageManager.eStrings.ChgKillWitches, 3, LanguageManager.eStrings.ChgUseMaxSpells, 10),
		Chg(LanguageManager.eStrings.ChgStayAlive, 16, LanguageManager.eStrings.ChgStayUnwounded, 4, LanguageManager.eStrings.ChgKillMonsters, 6),
		Chg(LanguageManager.eStrings.ChgStayAlive, 18, LanguageManager.eStrings.ChgKillZombies, 450, LanguageManager.eStrings.ChgCollectForce, 300),
		Chg(LanguageManager.eStrings.ChgStayAlive, 20, LanguageManager.eStrings.ChgGetScore, 20000, LanguageManager.eStrings.ChgGetStars, 2),
		Chg(LanguageManager.eStrings.ChgStayAlive, 14, LanguageManager.eStrings.ChgKillWitches, 5, LanguageManager.eStrings.ChgCollectPotions, 8),
		Chg(LanguageManager.eStrings.ChgStayAlive, 16, LanguageManager.eStrings.ChgKillMonsters, 8, LanguageManager.eStrings.ChgLoseMaxLife, 400),
		Chg(LanguageManager.eStrings.ChgStayAlive, 18, LanguageManager.eStrings.ChgStayUnwounded, 5, LanguageManager.eStrings.ChgUseMinSpells, 6),
		Chg(LanguageManager.eStrings.ChgStayAlive, 19, LanguageManager.eStrings.ChgKillZombies, 550, LanguageManager.eStrings.ChgCollectGems, 200),
		Chg(LanguageManager.eStrings.ChgStayAlive, 20, LanguageManager.eStrings.ChgGetScore, 30000, LanguageManager.eStrings.ChgGetStars, 3),
		Chg(LanguageManager.eStrings.ChgStayAlive, 16, LanguageManager.eStrings.ChgKillWitches, 8, LanguageManager.eStrings.ChgUseMaxForce, 3000),
		Chg(LanguageManager.eStrings.ChgStayAlive, 18, LanguageManager.eStrings.ChgKillMonsters, 10, LanguageManager.eStrings.ChgCollectLife, 400),
		Chg(LanguageManager.eStrings.ChgStayAlive, 19, LanguageManager.eStrings.ChgStayUnwounded, 6, LanguageManager.eStrings.ChgUseMaxSpells, 15),
		Chg(LanguageManager.eStrings.ChgStayAlive, 20, LanguageManager.eStrings.ChgKillZombies, 650, LanguageManager.eStrings.ChgCollectForce, 500),
		Chg(LanguageManager.eStrings.ChgStayAlive, 20, LanguageManager.eStrings.ChgGetScore, 40000, LanguageManager.eStrings.ChgGetStars, 3),
		// Sandbox
		Chg(LanguageManager.eStrings.ChgStayAlive, 1, LanguageManager.eStrings.ChgKillZombies, 10, LanguageManager.eStrings.ChgCollectPotions, 1)
	};

	/// <summary>
	/// Builds one scene's row of three challenges, each starting not achieved.
	/// </summary>
	static sChgData[] Chg(LanguageManager.eStrings id1, int target1, LanguageManager.eStrings id2, int target2, LanguageManager.eStrings id3, int target3)
	{
		return new sChgData[] { new sChgData(id1, target1), new sChgData(id2, target2), new sChgData(id3, target3) };
	}

	void Start()
	{
		int scene = (int)GameManager.sceneData.scene;
		// The scene's number picks the row, so the table's rows must keep SceneData.eScene order.
		sceneChallenges[scene].CopyTo(chgData, 0);
		bChallengesFulfilled = false;
		// Scene 3 checks scene 4. For scene 24, 25 is not below maxScenes (25), so this stays
		// false and Update never tries an unlock.
		bNextSceneUnlocked = scene + 1 < GameManager.maxScenes && PlayerManager.GetStats().GetUnlockedScene(scene + 1);
		// Sets bAchieved and bChallengesFulfilled before anything draws.
		Update();
	}

	void Update()
	{
		bool bAll = true;
		for (int i = 0; i < chgData.Length; i++)
		{
			// ChgLoseMaxLife with target 300: 299 life lost is achieved, 300 is not.
			// ChgKillZombies with target 100: exactly 100 kills is achieved.
			chgData[i].bAchieved = IsLimit(chgData[i].idString) ? GetStatsValue(i) < chgData[i].target : GetStatsValue(i) >= chgData[i].target;
			bAll = bAll && chgData[i].bAchieved;
		}
		// Set only after every entry has been updated, so the flag matches all three.
		bChallengesFulfilled = bAll;

		// Fulfilling the challenges opens the next scene, once; chapters IV and V (scenes 15 and 20)
		// are sold, so IABPluginManager.CheckPurchasedProducts alone opens them
		int scene = (int)GameManager.sceneData.scene;
		// bNextSceneUnlocked stops the unlock and its save from repeating on every later frame.
		if (bChallengesFulfilled && !bNextSceneUnlocked && scene + 1 < GameManager.maxScenes && scene + 1 != 15 && scene + 1 != 20)
		{
			// The third argument asks SetUnlockedScene to save the whole game at once.
			PlayerManager.GetStats().SetUnlockedScene(scene + 1, true, true);
			bNextSceneUnlocked = true;
		}
	}

	// These challenges ask to stay under the target ("less than {0}")
	static bool IsLimit(LanguageManager.eStrings idString)
	{
		// ChgUseMinSpells reads the same counter as ChgUseMaxSpells, but it is not listed here, so
		// it needs at least its target.
		return idString == LanguageManager.eStrings.ChgLoseMaxLife || idString == LanguageManager.eStrings.ChgUseMaxForce || idString == LanguageManager.eStrings.ChgUseMaxSpells;
	}

	public static string GetChallengeString(int i)
	{
		// The target is formatted with N0 in the current language's culture, so 20000 shows with
		// that culture's group separators, and then goes into the text's {0}.
		return string.Format(LanguageManager.GetString(chgData[i].idString), chgData[i].target.ToString("N0", LanguageManager.GetCurrentCultureInfo()));
	}

	// The player's value for the challenge in this run
	public static int GetStatsValue(int i)
	{
		PlayerManager.CStats stats = PlayerManager.GetStats();
		// Reads the current run's counters, not the saved totals.
		switch (chgData[i].idString)
		{
		case LanguageManager.eStrings.ChgStayAlive:			return stats.GetWavesCompleted();
		case LanguageManager.eStrings.ChgStayUnwounded:		return stats.GetMaxWavesUnwounded();
		case LanguageManager.eStrings.ChgKillZombies:		return stats.GetKilledZombies();
		case LanguageManager.eStrings.ChgKillMonsters:		return stats.GetKilledMonsters();
		case LanguageManager.eStrings.ChgKillWitches:		return stats.GetKilledWitches();
		case LanguageManager.eStrings.ChgCollectPotions:	return stats.GetPotionsCollected();
		case LanguageManager.eStrings.ChgCollectLife:		return stats.GetLifeCollected();
		case LanguageManager.eStrings.ChgCollectForce:		return stats.GetForceCollected();
		case LanguageManager.eStrings.ChgCollectGems:		return stats.GetGemsCollected();
		case LanguageManager.eStrings.ChgLoseMaxLife:		return stats.GetLifeLost();
		case LanguageManager.eStrings.ChgUseMaxForce:		return stats.GetForceUsed();
		case LanguageManager.eStrings.ChgUseMinSpells:
		// Both spell challenges read the same counter; IsLimit alone decides which way it is
		// compared.
		case LanguageManager.eStrings.ChgUseMaxSpells:		return stats.GetSpellsUsed();
		case LanguageManager.eStrings.ChgGetStars:			return stats.GetStars();
		case LanguageManager.eStrings.ChgGetScore:			return stats.GetScore();
		}
		// Any other text gives 0, which meets a limit challenge and fails any other challenge with
		// a positive target.
		return 0;
	}
}
