/*
 * Drives the menu-side scenes through the GameTest helpers and checks what a player sees and what
 * is written to PlayerPrefs and GamePreferences. Each test starts from a fresh launch, loads
 * scenes by name and advances them with Host frames or timed runs. It reads scene objects back
 * through Made by name, and the kept singletons through their static instance fields. The checks
 * cover splash sign-in and first-run defaults, the main menu's buttons, the high score screen,
 * options and reset, and the achievement banners these screens raise.
 */
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scenes;

public class MenuTests : GameTest
{
	/// <summary>
	/// These are the objects the splash keeps across scenes; the main menu builds its own copy of
	/// each, and the first test expects every copy to be gone while the instances live on.
	/// </summary>
	static readonly string[] Kept = { "GameManager", "AchievementController", "MusicController", "ThemeController", "admobController", "SceneFader" };

	[Fact]
	public void Job01_Launch_WaitsSignsInOpensMainMenuAndKeepsOneOfEach()
	{
		Load("Splash");
		// At 2.1 s the splash still holds the game and sign-in has not happened yet, so both the
		// sign-in and the switch to the main menu come later than that.
		Host.Run(2.1f);
		Assert.Equal("Splash", Application.loadedLevelName);
		Assert.False(PlayGamesPlatform.Instance.IsAuthenticated());
		Until(() => Application.loadedLevelName == "MainMenu");
		// Until stops as soon as the scene name changes, so one more frame lets the main menu's
		// objects wake and start before the checks.
		Host.Frame();

		Assert.True(PlayGamesPlatform.Instance.IsAuthenticated());
		// A first launch selects medium and no other difficulty, turns music on and marks the next
		// medium game as a first game.
		Assert.Equal(1, GamePreferences.GetMediumDiffuculty());
		Assert.Equal(0, GamePreferences.GetEasyDiffuculty() + GamePreferences.GetHardDiffuculty());
		Assert.Equal(1, GamePreferences.GetMusicState());
		Assert.Equal(1, Pref("firstGameMedium"));
		// The main menu brought a copy of each kept object; every copy destroyed itself.
		foreach (string name in Kept) Assert.True(Made[name] == null, name);
		// A destroyed copy compares equal to null through Unity's overloaded operator, while the
		// static instances still point at the live originals the splash made.
		Assert.True(GameManager.instance && AchievementController.instance && MusicController.instance && ThemeController.instance
			&& admobController.instance && SceneFader.instance);
	}

	[Fact]
	public void InitializeVariables_WritesTheFirstStateOnlyOnce()
	{
		Launch();
		PlayerPrefs.SetInt("shopCoin", 7);
		GamePreferences.SetMusicState(0);
		// A second call after launch must leave the coin count and music state set just above, so
		// the first-run defaults are written only once.
		GameManager.instance.InitializeVariables();
		Assert.Equal(7, Pref("shopCoin"));
		Assert.Equal(0, GamePreferences.GetMusicState());
	}

	[Fact]
	public void Job02_MainMenu_StartOpensTheTutorialThenStartsAFreshRun()
	{
		var menu = Launch();
		menu.StartGame();
		// The first press only opens the tutorial panel; two seconds later the scene is still
		// MainMenu, so only the second press leaves for Gameplay.
		Assert.True(Get<Animator>("Instruction").GetBool("Open"));
		Assert.True(On("FirstTimeStartGame"));
		Host.Run(2);
		Assert.Equal("MainMenu", Application.loadedLevelName);

		menu.StartGame();
		Until(() => Application.loadedLevelName == "Gameplay");
		Host.Frame();
		// A fresh run starts with two lives and no coins, and the HUD texts show both.
		Assert.Equal(2, PlayerScore.lifeCount);
		Assert.Equal("2", TextOf("LifeText"));
		Assert.Equal("0", TextOf("CoinText"));
	}

	[Fact]
	public void MainMenu_ButtonsLeaveThroughTheFaderAndKeepTheSingleObjects()
	{
		var menu = Launch();
		var manager = GameManager.instance;
		var fader = SceneFader.instance;
		menu.HighscoreMenu();
		Host.Frame();
		// The button first turns the fade panel on while the old scene is still loaded; the switch
		// comes later, and the panel goes off after it.
		Assert.True(FadePanel.activeSelf);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Until(() => Application.loadedLevelName == "HighScore");
		Until(() => !FadePanel.activeSelf);
		// The same instances after the switch show the kept objects were carried over, not rebuilt
		// by the new scene.
		Assert.Same(manager, GameManager.instance);
		Assert.Same(fader, SceneFader.instance);
		Assert.True(manager && fader);

		foreach (var (press, scene) in new (System.Action<MainMenuController>, string)[]
			{ (m => m.ShoppingButton(), "Shopping"), (m => m.InventoryButton(), "Inventory"), (m => m.achievements(), "Trophy") })
		{
			// Each press leaves the menu, so the main menu is loaded afresh before the next button
			// is pressed.
			Load("MainMenu");
			press(Get<MainMenuController>("MainMenu"));
			Until(() => Application.loadedLevelName == scene);
		}
	}

	[Fact]
	public void MainMenu_InstructionsMusicQuitAndLinks()
	{
		var menu = Launch();
		menu.Instructures();
		Assert.True(Get<Animator>("Info").GetBool("Open"));
		// Opening the info panel raises the RTFM banner; two more presses leave the Dumb flag at
		// 1, so repeating does not grant it again.
		Assert.Equal("RTFM", Banner);
		menu.Instructures();
		menu.Instructures();
		Assert.Equal(1, Pref("Dumb"));
		Assert.Equal(2, Pref("achievementNum"));

		// Host.Get reads a named field of an object, here the menu's icon array and the music
		// controller's audio source.
		var icons = Host.Get<Sprite[]>(menu, "musicIcons");
		var music = Host.Get<AudioSource>(MusicController.instance, "audioSource");
		Assert.True(music.isPlaying);
		menu.MusicButton();
		Assert.Equal(0, GamePreferences.GetMusicState());
		Assert.False(music.isPlaying);
		Assert.Same(icons[1], Get<Image>("MusicButton").sprite);
		// The listener is switched off by hand so the check below shows that turning music on
		// enables it again, along with playing and showing icons[0].
		Camera.main.GetComponent<AudioListener>().enabled = false;
		menu.MusicButton();
		Assert.True(music.isPlaying);
		Assert.Same(icons[0], Get<Image>("MusicButton").sprite);
		Assert.True(Camera.main.GetComponent<AudioListener>().enabled);

		// Online toggles its panel: the first press opens it with the toggleOn clip, the second
		// closes it.
		menu.OnlineBtn();
		Assert.True(Get<Animator>("Online").GetBool("Open"));
		Assert.Equal("toggleOn", menu.GetComponent<AudioSource>().clip.name);
		menu.OnlineBtn();
		Assert.False(Get<Animator>("Online").GetBool("Open"));

		menu.Popalloon();
		Assert.Contains("balloongame", Application.openedURL);

		menu.QuitGame();
		Assert.Equal("Manners Maketh Man", Banner);
		// The first quit shows a banner and quits only after a delay between 2.9 and 3.1 s; the
		// later press at 201 quits at once.
		Host.Run(2.9f);
		Assert.Equal(0, Application.quitCalls);
		Host.Run(0.2f);
		Assert.Equal(1, Application.quitCalls);
		menu.QuitGame();
		Assert.Equal(2, Application.quitCalls);
	}

	[Fact]
	public void MainMenu_LeaderboardAndAndroidBack()
	{
		Launch();
		PlayerPrefs.SetInt("achievementNum", 4);
		Load("MainMenu");
		// When the main menu loads, the saved achievement count of 4 is what the leaderboard
		// reports as the best score.
		Assert.Equal(4, PlayGamesPlatform.Instance.BestScore("YOUR_LEADERBOARD_ID"));
		Host.Frame();
		Assert.True(Get<Button>("LeaderboardButton").interactable);
		// Losing reachability disables the leaderboard button on the next frame and lowers its
		// image alpha to 150.
		Application.internetReachability = NetworkReachability.NotReachable;
		Host.Frame();
		Assert.False(Get<Button>("LeaderboardButton").interactable);
		Assert.Equal(150, ((Color32)Get<Image>("LeaderboardImage").color).a);

		Made["ShoppingPanel"].SetActive(true);
		Get<Animator>("Info").SetBool("Open", true);
		// With the platform set to Android and Escape held, one frame must close both the shopping
		// panel and the info panel.
		Application.platform = RuntimePlatform.Android;
		Input.SetKey(KeyCode.Escape, true);
		Host.Frame();
		Assert.False(On("ShoppingPanel"));
		Assert.False(Get<Animator>("Info").GetBool("Open"));
	}

	[Fact]
	public void Job10_HighScoreScreen_ShowsTheBestsCountsTapsAndGoesBack()
	{
		Launch();
		GamePreferences.SetEasyHighScore(10);
		GamePreferences.SetMediumHighScore(20);
		GamePreferences.SetHardHighScore(30);
		Load("HighScore");
		// Each difficulty's best shows in its own text as soon as the HighScore scene has loaded.
		Assert.Equal(new[] { "10", "20", "30" }, new[] { TextOf("EasyScore"), TextOf("MediumScore"), TextOf("HardScore") });

		var screen = Get<HighScoreController>("HighScore");
		screen.touched();
		screen.touched();
		// Two taps grant nothing; the third raises the banner, and a fourth leaves the achievement
		// counter at 1, so it is granted once.
		Assert.Equal(0, Pref("highScoreTouchAchievement"));
		screen.touched();
		Assert.Equal("WHAT'RE YOU DOING?", Banner);
		screen.touched();
		Assert.Equal(1, Pref("achievementNum"));

		screen.GoBack();
		Until(() => Application.loadedLevelName == "MainMenu");
	}

	[Fact]
	public void Job11_Options_ChosenDifficultyPlaysAndIsRecordedForIt()
	{
		Launch();
		Load("MainMenu");
		// Choosing easy shows only the easy sign, sets the easy flag and clears medium.
		Get<OptionsController>("Options").EasyDifficulty();
		Assert.True(On("easySign") && !On("mediumSign") && !On("hardSign"));
		Assert.Equal(1, GamePreferences.GetEasyDiffuculty());
		Assert.Equal(0, GamePreferences.GetMediumDiffuculty());

		Load("MainMenu");
		var menu = Get<MainMenuController>("MainMenu");
		menu.StartGame();
		menu.StartGame();
		Until(() => Application.loadedLevelName == "Gameplay");
		Host.Frame();
		// With the player held still and no lives left, touching the eraser ends the run with 42
		// points, which the HighScore screen then lists under easy only.
		Get<Rigidbody2D>("Player").isKinematic = true;
		PlayerScore.lifeCount = 0;
		PlayerScore.scoreCount = 42;
		Touch("Eraser3");
		Assert.True(On("GameOverPanel"));

		Load("HighScore");
		Assert.Equal("42", TextOf("EasyScore"));
		Assert.Equal("0", TextOf("MediumScore"));
	}

	[Fact]
	public void Options_PanelsAndResetToAFreshStateWithOneBanner()
	{
		Launch();
		Load("MainMenu");
		var options = Get<OptionsController>("Options");
		Assert.True(On("mediumSign"));
		// Hard goes through a confirmation panel, which closes once hard is chosen.
		options.HardDifficultPanel();
		Assert.True(On("HarddifPanel"));
		options.HardDifficulty();
		Assert.True(On("hardSign") && !On("HarddifPanel"));
		options.areUSure();
		Assert.True(On("areUSurePanel"));

		// Bought coins and items are set so the reset can be seen clearing them, returning to
		// medium and counting one achievement.
		PlayerPrefs.SetInt("shopCoin", 900);
		PlayerPrefs.SetInt("SwordOwned", 1);
		options.ResetGame();
		Assert.Equal("START FROM SCRATCH ", Banner);
		Assert.Equal(1, Pref("achievementNum"));
		Assert.Equal(0, Pref("shopCoin") + Pref("SwordOwned"));
		Assert.Equal(1, GamePreferences.GetMediumDiffuculty());
		Assert.Equal(0, GamePreferences.GetHardDiffuculty());
		Assert.True(On("mediumSign") && On("gameresettedText") && !On("areUSurePanel"));

		// A second reset 1.1 s later clears again but shows no banner text and leaves the counter
		// at 1.
		Host.Run(1.1f);
		options.ResetGame();
		Assert.Equal("", Banner);
		Assert.Equal(1, Pref("achievementNum"));
	}
}
