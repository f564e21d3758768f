using UnityEngine;

/// <summary>
/// The player's progress (gems, unlocks, achievements, per-scene high scores and stars), the
/// counters of the current run that the menus show, and the game's spell and advantage tables.
/// </summary>
public class PlayerManager
{
	// Enumerators
	public enum eSpells
	{
		Force = 0,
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
		Total
	};

	public enum eAchievements
	{
		ZombieKiller = 0,
		ZombieDestroyer,
		ZombieTerror,
		ZombieTerminator,
		MonsterKiller,
		MonsterTerminator,
		WitchKiller,
		WitchTerminator,
		TrainingDay,
		OnTheWay,
		Survivor,
		ZombieAwakening,
		Chest,
		Loaded,
		Rich,
		TheRichest,
		WizardTrainee,
		Wizard,
		WizardMaster,
		KeeperOfMagic,
		Total
	};

	public struct sSpellData
	{
		public int level;
		public int priceGems;
		public int forceCost;
		// Seconds the spell lasts, shown in its description
		public float maxtime;

		public sSpellData(int level, int priceGems, int forceCost, float maxtime)
		{
			this.level = level;
			this.priceGems = priceGems;
			this.forceCost = forceCost;
			this.maxtime = maxtime;
		}
	};

	public struct sAdvData
	{
		public bool bActive;
		public int priceGems;
		public int iValue;
		public string strStyle;

		public sAdvData(int priceGems, int iValue, string strStyle)
		{
			bActive = false;
			this.priceGems = priceGems;
			this.iValue = iValue;
			this.strStyle = strStyle;
		}
	};

	// Spells, in eSpells order: level, price in gems, force cost, duration
	public static sSpellData[] spellData =
	{
		new sSpellData(1, 0, 10, 0),
		new sSpellData(1, 2000, 20, 0),
		new sSpellData(2, 3000, 25, 0),
		new sSpellData(2, 4000, 30, 0),
		new sSpellData(3, 5000, 40, 0),
		new sSpellData(3, 6000, 45, 0),
		new sSpellData(4, 8000, 50, 0),
		new sSpellData(5, 12000, 80, 0),
		new sSpellData(2, 3000, 30, 10),
		new sSpellData(3, 5000, 40, 5),
		new sSpellData(4, 7000, 50, 10),
		new sSpellData(5, 10000, 70, 10)
	};

	// Advantages bought before a scene, in the order of the texts from AdvResistance:
	// resistance +%, force cost -%, more potions +%, faster recovery +%, hit harder x
	public static sAdvData[] advData =
	{
		new sAdvData(500, 25, "Button_AdvResistance"),
		new sAdvData(500, 25, "Button_AdvForceCost"),
		new sAdvData(750, 50, "Button_AdvMorePotions"),
		new sAdvData(750, 50, "Button_AdvRecoverFaster"),
		new sAdvData(1000, 2, "Button_AdvHitHarder")
	};

	public static bool bNewHighScore;

	private static CStats stats = new CStats();

	public static CStats GetStats()
	{
		return stats;
	}

	// Stores the run's score and stars as the current scene's record
	public static void SetHighScore()
	{
		int scene = (int)GameManager.sceneData.scene;
		stats.sceneHighScore[scene] = stats.score;
		stats.sceneStars[scene] = stats.stars;
		GameManager.SaveGameData();
	}

	public class CStats
	{
		// Every scene of SceneData.eScene has a slot, the sandbox included
		const int nScenes = (int)SceneData.eScene.MainMenu + 1;
		const int scenesPerChapter = GameManager.maxScenes / GameManager.maxChapters;

		// Progress, saved
		private int gems;
		private bool[] unlockedScene = new bool[nScenes];
		private bool[] unlockedSpell = new bool[(int)eSpells.Total];
		private bool[] unlockedAchievement = new bool[(int)eAchievements.Total];
		internal int[] sceneHighScore = new int[nScenes];
		internal int[] sceneStars = new int[nScenes];
		private int killedZombiesAch;
		private int killedMonstersAch;
		private int killedWitchesAch;

		// Current run, counted by the game while a scene is played
		public int score;
		public int stars;
		public int wavesCompleted;
		public int wavesUnwounded;
		public int maxWavesUnwounded;
		public int killedZombies;
		public int killedMonsters;
		public int killedWitches;
		public int lifeLost;
		public int forceUsed;
		public int potionsCollected;
		public int lifeCollected;
		public int forceCollected;
		public int spellsUsed;
		public int gemsCollected;

		// Gems
		public int GetGems() { return gems; }
		public void AddGems(int n) { gems += n; }

		// Scores and stars
		public int GetScore() { return score; }
		public int GetStars() { return stars; }
		public int GetStarsCurrentScene() { return sceneStars[(int)GameManager.sceneData.scene]; }
		public int GetStarsScene(int nScene) { return sceneStars[nScene]; }
		public int GetHighScoreCurrentScene() { return sceneHighScore[(int)GameManager.sceneData.scene]; }
		public int GetHighScoreScene(int nScene) { return sceneHighScore[nScene]; }

		// A chapter's high score is the sum of its scenes' high scores
		public int GetHighScoreChapter(int nChapter)
		{
			int total = 0;
			for (int i = nChapter * scenesPerChapter; i < (nChapter + 1) * scenesPerChapter && i < nScenes; i++)
				total += sceneHighScore[i];
			return total;
		}

		// A chapter has the stars that all its scenes reach
		public int GetStarsChapter(int nChapter)
		{
			int least = 3;
			for (int i = nChapter * scenesPerChapter; i < (nChapter + 1) * scenesPerChapter && i < nScenes; i++)
				if (sceneStars[i] < least) least = sceneStars[i];
			return least;
		}

		// Unlocks
		public bool GetUnlockedScene(int nScene) { return unlockedScene[nScene]; }
		public bool GetUnlockedSpell(int nSpell) { return unlockedSpell[nSpell]; }

		public void SetUnlockedScene(int nScene, bool flag, bool save)
		{
			unlockedScene[nScene] = flag;
			if (save) GameManager.SaveGameData();
		}

		public void SetUnlockedSpell(int nSpell, bool flag, bool save)
		{
			unlockedSpell[nSpell] = flag;
			if (save) GameManager.SaveGameData();
		}

		public void SetUnlockedAchievement(int nAchievement, bool flag, bool save)
		{
			unlockedAchievement[nAchievement] = flag;
			if (save) GameManager.SaveGameData();
		}

		// Kills over all runs, for the achievements
		public int GetKilledZombiesAch() { return killedZombiesAch; }
		public int GetKilledMonstersAch() { return killedMonstersAch; }
		public int GetKilledWitchesAch() { return killedWitchesAch; }

		// Current run
		public int GetWavesCompleted() { return wavesCompleted; }
		public int GetMaxWavesUnwounded() { return maxWavesUnwounded; }
		public int GetWavesUnwounded() { return wavesUnwounded; }
		public int GetTotalKilled() { return killedZombies + killedMonsters + killedWitches; }
		public int GetKilledZombies() { return killedZombies; }
		public int GetKilledMonsters() { return killedMonsters; }
		public int GetKilledWitches() { return killedWitches; }
		public int GetLifeLost() { return lifeLost; }
		public int GetForceUsed() { return forceUsed; }
		public int GetPotionsCollected() { return potionsCollected; }
		public int GetLifeCollected() { return lifeCollected; }
		public int GetForceCollected() { return forceCollected; }
		public int GetSpellsUsed() { return spellsUsed; }
		public int GetGemsCollected() { return gemsCollected; }

		// Saved game
		public void Save()
		{
			PlayerPrefs.SetInt("Gems", gems);
			PlayerPrefs.SetInt("KilledZombiesAch", killedZombiesAch);
			PlayerPrefs.SetInt("KilledMonstersAch", killedMonstersAch);
			PlayerPrefs.SetInt("KilledWitchesAch", killedWitchesAch);
			for (int i = 0; i < nScenes; i++)
			{
				PlayerPrefs.SetInt("UnlockedScene" + i, unlockedScene[i] ? 1 : 0);
				PlayerPrefs.SetInt("HighScore" + i, sceneHighScore[i]);
				PlayerPrefs.SetInt("Stars" + i, sceneStars[i]);
			}
			for (int i = 0; i < unlockedSpell.Length; i++)
				PlayerPrefs.SetInt("UnlockedSpell" + i, unlockedSpell[i] ? 1 : 0);
			for (int i = 0; i < unlockedAchievement.Length; i++)
				PlayerPrefs.SetInt("UnlockedAchievement" + i, unlockedAchievement[i] ? 1 : 0);
		}

		public void Load()
		{
			gems = PlayerPrefs.GetInt("Gems", 0);
			killedZombiesAch = PlayerPrefs.GetInt("KilledZombiesAch", 0);
			killedMonstersAch = PlayerPrefs.GetInt("KilledMonstersAch", 0);
			killedWitchesAch = PlayerPrefs.GetInt("KilledWitchesAch", 0);
			for (int i = 0; i < nScenes; i++)
			{
				// Only the first scene is open on a new game
				unlockedScene[i] = PlayerPrefs.GetInt("UnlockedScene" + i, i == 0 ? 1 : 0) == 1;
				sceneHighScore[i] = PlayerPrefs.GetInt("HighScore" + i, 0);
				sceneStars[i] = PlayerPrefs.GetInt("Stars" + i, 0);
			}
			// The Force spell is always open
			for (int i = 0; i < unlockedSpell.Length; i++)
				unlockedSpell[i] = PlayerPrefs.GetInt("UnlockedSpell" + i, i == (int)eSpells.Force ? 1 : 0) == 1;
			for (int i = 0; i < unlockedAchievement.Length; i++)
				unlockedAchievement[i] = PlayerPrefs.GetInt("UnlockedAchievement" + i, 0) == 1;
		}
	}
}
