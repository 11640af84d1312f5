/*
 * Keeps one GameManager alive across scene loads and carries a run's score, coin and life counts
 * between reloads of the Gameplay scene. Awake claims or rejects the static instance, and Start
 * seeds PlayerPrefs defaults on first launch. After a death, CheckGameStatus takes the counts and
 * either stores them and asks GameplayController to restart, or records per-difficulty stats and
 * achievements and shows the game-over panel. OnLevelWasLoaded then reads the two start flags to
 * restore or reset the counts in GameplayController and PlayerScore.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
	/// <summary>
	/// Set by the first GameManager to wake, and other scripts reach the manager through it; any
	/// later copy finds it non-null and destroys itself.
	/// </summary>
	public static GameManager instance;

	/// <summary>
	/// When true on a Gameplay load, the counts are reset to a fresh game; CheckGameStatus clears
	/// it on every call.
	/// </summary>
	[HideInInspector]
	public  bool gameStartedFromMainMenu;

	/// <summary>
	/// Set to true only by CheckGameStatus when lives remain, so the next Gameplay load restores
	/// the saved counts instead of resetting them.
	/// </summary>
	[HideInInspector]
	public bool GameStartedAfterPLayerDied;

	/// <summary>
	/// These counts are saved at a non-fatal death and pushed back into GameplayController and
	/// PlayerScore on the following Gameplay load.
	/// </summary>
	[HideInInspector]
	public int score;

	[HideInInspector]
	public int coinScore;

	[HideInInspector]
	public int lifeScore;

	#region MONOBEHAVIOURS
	void Awake()
	{
		MakeSingleton ();
	}

	/// <summary>
	/// Seeds PlayerPrefs defaults, which does nothing after the first launch because of the marker
	/// key.
	/// </summary>
	void Start()
	{
		InitializeVariables ();
	}

	/// <summary>
	/// The manager survives scene loads, so this runs on every Gameplay load, including the restart
	/// after a lost life.
	/// </summary>
	void OnLevelWasLoaded()
	{
		//If the gameplay scene is loaded then check the status of the game and set the scores for the score, life score and the coin score
		//The coin count for the score count are set to 0 and the life count is checked if the player has purchased the boosters and if so it is set to 5 if not 2, the score count and the coin count is set to 0
		if (Application.loadedLevelName == "Gameplay") 
		{
			// Both flags are checked independently; if both were true, the main-menu block below
			// would run last and its values would win.
			if (GameStartedAfterPLayerDied)
			{
				GameplayController.instance.SetScore (score);
				GameplayController.instance.SetCoinScore (coinScore);
				GameplayController.instance.SetLifeScore (lifeScore);
				PlayerScore.scoreCount = score;
				PlayerScore.coinCount = coinScore;
				PlayerScore.lifeCount = lifeScore;
			}
			if (gameStartedFromMainMenu)
			{
				PlayerScore.scoreCount = 0;
				PlayerScore.coinCount = 0;
				// poweredUp is one-shot: it is cleared right after granting the extra lives, so a
				// later game from the menu falls back to 2.
				if (PlayerPrefs.GetInt("poweredUp") == 1)
				{
					PlayerScore.lifeCount = 5;
					GameplayController.instance.SetLifeScore(5);
					PlayerPrefs.SetInt("poweredUp", 0);
				}
				else
				{
					GameplayController.instance.SetLifeScore(2);
					PlayerScore.lifeCount = 2;
				}
				GameplayController.instance.SetScore(0);
				GameplayController.instance.SetCoinScore(0);
			}
		}
	}
	#endregion

	#region PRIVATE_METHODS
	/// <summary>
	/// A second GameManager removes its whole GameObject, leaving instance pointing at the first.
	/// </summary>
	void MakeSingleton()
	{
		//Keeps making a singleton so that there will only be one GameManager in the entire application and will not get destroyed when a new level is loaded
		if (instance != null)
		{
			Destroy (gameObject);
		}
		else
		{
			instance = this;
			// Keeping the object alive across loads is what lets the saved counts survive the
			// scene reload after a death.
			DontDestroyOnLoad (gameObject);
		}
	}
	#endregion

	#region PUBLIC_METHODS
	/// <summary>
	/// Called with the counts after a death. A lifeScore below zero ends the run and anything else
	/// restarts the level; for example, lifeScore 0 still restarts, while -1 records the run and
	/// shows game over.
	/// </summary>
	public void CheckGameStatus(int score, int coinScore, int lifeScore)
	{
		if (lifeScore < 0) 
		{
			//If the player has died then the achievements are processed and it is checked if it is higher than the previous hihg score and if so then it is assigned to that
			if (coinScore == 0)
			{
				// Only a run that ends with zero coins sets the nopencil flag.
				PlayerPrefs.SetInt("nopencil", 1);
				AchievementController.instance.CheckNoPencil();
			}
			//Every game mode high scores are compared and if it is higher than the play high scores then it is assigned, same goes for the coins
			if (GamePreferences.GetEasyDiffuculty () == 1) 
			{
				// Each difficulty block runs on its own for whichever flags read 1, and the
				// finishedGame counter is incremented once for each block entered.
				PlayerPrefs.SetInt ("playedEasy", 1);
				// finishedGame is one counter shared by all difficulties, and it is read,
				// incremented and written back before the finished-game check runs.
				int t_finishedEasy = PlayerPrefs.GetInt ("finishedGame");
				t_finishedEasy++;
				PlayerPrefs.SetInt ("finishedGame", t_finishedEasy);
				AchievementController.instance.CheckFinishedGame ();
				// The 100-coin check and the exactly-21-coin check are separate, so 21 coins
				// triggers only the second and 121 coins triggers only the first.
				if (coinScore >= 100)
				{
					PlayerPrefs.SetInt ("100pencil", 1);
					AchievementController.instance.Pencil ();
				}
				if(coinScore == 21)
				{
					PlayerPrefs.SetInt ("21pencil", 1);
					AchievementController.instance.PencilBlackJack ();
				}
				if (score >= 100000)
				{
					PlayerPrefs.SetInt ("100000", 1);
					AchievementController.instance.Check100000 ();
				}
				AchievementController.instance.CheckPlayerEverything ();
				int oldScore = GamePreferences.GetEasyHighScore ();
				int oldCoins = GamePreferences.GetEasyCoinScore ();
				// The high score and best coin count are stored only on a strict improvement, so a
				// tie leaves the saved value untouched.
				if (oldScore < score)
				{
					GamePreferences.SetEasyHighScore (score);
				}
				if (oldCoins < coinScore)
				{
					GamePreferences.SetEasyCoinScore (coinScore);
				}
			}
			// Same steps as the easy block with the medium keys, except that here
			// CheckPlayerEverything is called before the coin and score flags are set.
			if (GamePreferences.GetMediumDiffuculty () == 1) 
			{
				PlayerPrefs.SetInt ("playedMedium", 1);
				int t_finishedMedium = PlayerPrefs.GetInt ("finishedGame");
				t_finishedMedium++;
				PlayerPrefs.SetInt ("finishedGame", t_finishedMedium);
				AchievementController.instance.CheckFinishedGame ();
				AchievementController.instance.CheckPlayerEverything ();
				int oldScore = GamePreferences.GetMediumHighScore ();
				int oldCoins = GamePreferences.GetMediumCoinScore ();
				if (coinScore >= 100)
				{
					PlayerPrefs.SetInt ("100pencil", 1);
					AchievementController.instance.Pencil ();
				}
				if(coinScore == 21)
				{
					PlayerPrefs.SetInt ("21pencil", 1);
					AchievementController.instance.PencilBlackJack ();
				}
				if (score >= 100000)
				{
					PlayerPrefs.SetInt ("100000", 1);
					AchievementController.instance.Check100000 ();
				}
				if (oldScore < score)
				{
					GamePreferences.SetMediumHighScore (score);
				}
				if (oldCoins < coinScore)
				{
					GamePreferences.SetMediumCoinScore (coinScore);
				}
			}
			// Follows the medium block, using the hard-difficulty keys.
			if (GamePreferences.GetHardDiffuculty () == 1) 
			{
				PlayerPrefs.SetInt ("playedHard", 1);
				int t_finishedHard = PlayerPrefs.GetInt ("finishedGame");
				t_finishedHard++;
				PlayerPrefs.SetInt ("finishedGame", t_finishedHard);
				AchievementController.instance.CheckFinishedGame ();
				AchievementController.instance.CheckPlayerEverything ();
				int oldScore = GamePreferences.GetHardHighScore ();
				int oldCoins = GamePreferences.GetHardCoinScore ();
				if (coinScore >= 100)
				{
					PlayerPrefs.SetInt ("100pencil", 1);
					AchievementController.instance.Pencil ();
				}
				if(coinScore == 21)
				{
					PlayerPrefs.SetInt ("21pencil", 1);
					AchievementController.instance.PencilBlackJack ();
				}
				if (score >= 100000)
				{
					PlayerPrefs.SetInt ("100000", 1);
					AchievementController.instance.Check100000 ();
				}
				if (oldScore < score)
				{
					GamePreferences.SetHardHighScore (score);
				}
				if (oldCoins < coinScore)
				{
					GamePreferences.SetHardCoinScore (coinScore);
				}
			}
			// Both start flags are cleared, so the next Gameplay load neither restores nor resets
			// the counts until one of them is set again.
			gameStartedFromMainMenu = false;
			GameStartedAfterPLayerDied = false;
			// The final totals go to the game-over panel, and nothing here reloads the scene.
			GameplayController.instance.GameOveerShowPanel(score, coinScore);
		}
		else
		{
			//If the player has not died and just lost a life then the score, coin, life score is assigned to the scripts values and the gameplay command continues
			this.score = score;
			// Stored on the persistent manager so they outlive a scene reload and can be restored
			// by OnLevelWasLoaded.
			this.coinScore = coinScore;
			this.lifeScore = lifeScore;
			gameStartedFromMainMenu = false;
			// Setting this flag, and not the main-menu one, makes the next Gameplay load restore
			// the counts rather than zero them.
			GameStartedAfterPLayerDied = true;
			GameplayController.instance.PlayerDiedRestartTheGame();
		}
	}

	/// <summary>
	/// Writes every PlayerPrefs default in one pass the first time the game runs on a device; later
	/// calls return at once because the marker key exists.
	/// </summary>
	public void InitializeVariables()
	{
		// The marker is written only after all the defaults below.
		if (!PlayerPrefs.HasKey("Initialize Gamed")) 
		{
			// Medium is the starting difficulty: its flag is 1 while easy and hard are 0, which
			// matches the per-difficulty branches in CheckGameStatus.
			GamePreferences.SetEasyDiffuculty(0);
			GamePreferences.SetEasyCoinScore(0);
			GamePreferences.SetEasyHighScore(0);

			GamePreferences.SetMediumDiffuculty(1);
			GamePreferences.SetMediumCoinScore(0);
			GamePreferences.SetMediumHighScore(0);

			GamePreferences.SetHardDiffuculty(0);
			GamePreferences.SetHardCoinScore(0);
			GamePreferences.SetHardHighScore(0);

			// Starts with no booster, so the first game from the menu gets 2 lives.
			PlayerPrefs.SetInt("poweredUp", 0);

			PlayerPrefs.SetInt("thisIsTheStartOfTheGameEasy", 1);
 			PlayerPrefs.SetInt("thisIsTheStartOfTheGameMedium", 1);
 			PlayerPrefs.SetInt("thisIsTheStartOfTheGameHard", 1);

			PlayerPrefs.SetInt("TutorialShowed", 0);

			PlayerPrefs.SetInt("FirstTimeShop", 0);

			PlayerPrefs.SetInt("firstGameEasy", 1);
			PlayerPrefs.SetInt("firstGameMedium", 1);
			PlayerPrefs.SetInt("firstGameHard", 1);

			// Achievement-related keys all start at 0.
			PlayerPrefs.SetInt("achievementNum", 0);
			PlayerPrefs.SetInt("gotErased", 0);
			PlayerPrefs.SetInt("dived", 0);
			PlayerPrefs.SetInt("rised", 0);
			PlayerPrefs.SetInt("gotErased5", 0);
			PlayerPrefs.SetInt("gotErased10", 0);
			PlayerPrefs.SetInt("gotErased25", 0);
			PlayerPrefs.SetInt("gotErased50", 0);
			PlayerPrefs.SetInt("gotErased100", 0);
			PlayerPrefs.SetInt("dived5", 0);
			PlayerPrefs.SetInt("dived10", 0);
			PlayerPrefs.SetInt("dived25", 0);
			PlayerPrefs.SetInt("dived50", 0);
			PlayerPrefs.SetInt("dived100", 0);
			PlayerPrefs.SetInt("rised5", 0);
			PlayerPrefs.SetInt("rised10", 0);
			PlayerPrefs.SetInt("rised25", 0);
			PlayerPrefs.SetInt("rised50", 0);
			PlayerPrefs.SetInt("rised100", 0);
			PlayerPrefs.SetInt("landed", 0);
			PlayerPrefs.SetInt("landedAchievement", 0);
			PlayerPrefs.SetInt("ton", 0);
			PlayerPrefs.SetInt("tonAchievement", 0);
			PlayerPrefs.SetInt("RTFM", 0);
			PlayerPrefs.SetInt("RTFMAchievement", 0);
			PlayerPrefs.SetInt("Dumb", 0);
			PlayerPrefs.SetInt("pauseresume", 0);
			PlayerPrefs.SetInt("pauseresumeAchievement", 0);
			PlayerPrefs.SetInt("Cat", 0);
			PlayerPrefs.SetInt("thinkDifferent", 0);
			PlayerPrefs.SetInt("reincarnation", 0);
			PlayerPrefs.SetInt("reincarnitionAchievement", 0);
			PlayerPrefs.SetInt("enteredShop", 0);
			PlayerPrefs.SetInt("enteredShopAchievement", 0);
			PlayerPrefs.SetInt("nopencil", 0);
			PlayerPrefs.SetInt("nopencilAchievement", 0);
			PlayerPrefs.SetInt("highScoreTouch", 0);
			PlayerPrefs.SetInt("highScoreTouchAchievement", 0);
			PlayerPrefs.SetInt("playedEasy", 0);
			PlayerPrefs.SetInt("playedMedium", 0);
			PlayerPrefs.SetInt("playedHard", 0);
			PlayerPrefs.SetInt("PlayedEverything", 0);
			PlayerPrefs.SetInt("resetted", 0);
			PlayerPrefs.SetInt("resettedAchievement", 0);
			PlayerPrefs.SetInt("quitAchievement", 0);
			PlayerPrefs.SetInt("newHighScore", 0);
			PlayerPrefs.SetInt("newHighScoreAchievement", 0);
			PlayerPrefs.SetInt("finishedGame", 0);
			PlayerPrefs.SetInt("finishedGame25", 0);
			PlayerPrefs.SetInt("finishedGame50", 0);
			PlayerPrefs.SetInt("finishedGame100", 0);
			PlayerPrefs.SetInt("100pencil", 0);
			PlayerPrefs.SetInt("100pencilAchievement", 0);
			PlayerPrefs.SetInt("100000", 0);
			PlayerPrefs.SetInt("100000Achievement", 0);
			PlayerPrefs.SetInt("21pencil", 0);
			PlayerPrefs.SetInt("21pencilAchievement", 0);
			// Shop items and their Owned companions start at 0.
			PlayerPrefs.SetInt("WizardStuff", 0);
			PlayerPrefs.SetInt("PopalloonItem", 0);
			PlayerPrefs.SetInt("Sword", 0);
			PlayerPrefs.SetInt("Trident", 0);
			PlayerPrefs.SetInt("Radio", 0);
			PlayerPrefs.SetInt("MagicWand", 0);
			PlayerPrefs.SetInt("sakal", 0);
			PlayerPrefs.SetInt("sakalOwned", 0);
			PlayerPrefs.SetInt("Cloak", 0);
			PlayerPrefs.SetInt("Tail", 0);
			PlayerPrefs.SetInt("Necklace", 0);
			PlayerPrefs.SetInt("Armor", 0);
			PlayerPrefs.SetInt("Wing", 0);
			PlayerPrefs.SetInt("Halo", 0);
			PlayerPrefs.SetInt("PointedHat", 0);
			PlayerPrefs.SetInt("Horn", 0);
			PlayerPrefs.SetInt("ThugGear", 0);
			PlayerPrefs.SetInt("WizardStuffOwned", 0);
			PlayerPrefs.SetInt("PopalloonItemOwned", 0);
			PlayerPrefs.SetInt("SwordOwned", 0);
			PlayerPrefs.SetInt("TridentOwned", 0);
			PlayerPrefs.SetInt("MagicWandOwned", 0);
			PlayerPrefs.SetInt("RadioOwned", 0);
			PlayerPrefs.SetInt("CloakOwned", 0);
			PlayerPrefs.SetInt("TailOwned", 0);
			PlayerPrefs.SetInt("NecklaceOwned", 0);
			PlayerPrefs.SetInt("ArmorOwned", 0);
			PlayerPrefs.SetInt("WingOwned", 0);
			PlayerPrefs.SetInt("HaloOwned", 0);
			PlayerPrefs.SetInt("PointedHatOwned", 0);
			PlayerPrefs.SetInt("HornOwned", 0);
			PlayerPrefs.SetInt("ThugGearOwned", 0);
			PlayerPrefs.SetInt("slowMotion", 0);
			PlayerPrefs.SetInt("shopCoin", 0);
			PlayerPrefs.SetInt("LadderJack", 0);
			PlayerPrefs.SetInt("PencilCase", 0);
			PlayerPrefs.SetInt("Shield", 0);
			PlayerPrefs.SetInt("GoldenJack", 0);
			PlayerPrefs.SetInt("GoldenJackOwned", 0);
			PlayerPrefs.SetInt("GoldenJackAchievement", 0);
			PlayerPrefs.SetInt("CuriousAchievement", 0);
			PlayerPrefs.SetInt("BronzeJack", 0);
			PlayerPrefs.SetInt("BronzeJackOwned", 0);
			PlayerPrefs.SetInt("SilverJack", 0);
			PlayerPrefs.SetInt("SilverJackOwned", 0);
			PlayerPrefs.SetInt("NiguAchievement", 0);
			PlayerPrefs.SetInt("DevilAchievement", 0);
			PlayerPrefs.SetInt("WizardAchievement", 0);
			PlayerPrefs.SetInt("knightAchievement", 0);
			PlayerPrefs.SetInt("AngelAchievement", 0);
			PlayerPrefs.SetInt("Parachute", 0);
			PlayerPrefs.SetInt("Popalloon", 0);
			PlayerPrefs.SetInt("LumberJack", 0);
			PlayerPrefs.SetInt("PencilcaseAchievement", 0);
			PlayerPrefs.SetInt("ParatrooperAchievement", 0);
			PlayerPrefs.SetInt("LadderJackAchievement", 0);
			PlayerPrefs.SetInt("SlowMotionAchievement", 0);
			PlayerPrefs.SetInt("BeardedBatmanAchievement", 0);

			// Music starts enabled.
			GamePreferences.SetMusicState(1);

			PlayerPrefs.SetInt("Initialize Gamed", 1);
		}
	}
	#endregion
}
