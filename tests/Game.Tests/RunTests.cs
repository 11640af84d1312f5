/*
 * Plays Gameplay runs through the GameTest helpers and checks the camera, spawners, movement,
 * pickups, lives, game-over records, power-ups, pause, ads and the outfit. Most tests reach
 * Gameplay through StartRun and then steer the run. Safe turns off the objects that end it, Hold
 * pins the player so Touch can bring objects onto it, and Ready makes a power-up bar usable.
 * Static state such as the PlayerScore counters and the laddered and parachuted flags is read and
 * written directly, since GameTest resets every static field before each test.
 */
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;
using static Scenes;

public class RunTests : GameTest
{
	static Transform CameraT => Made["Main Camera"].transform;
	static Vector3 PlayerAt => Made["Player"].transform.position;

	/// <summary>No bound or eraser ends the run, for the tests that need a long one.</summary>
	static void Safe()
	{
		foreach (string name in new[] { "BoundsUp", "BoundsDown", "Eraser3", "Eraser6" }) Made[name].SetActive(false);
	}

	static void Hold()
	{
		// A kinematic body ignores gravity, so the player stays where it is and Touch can move
		// objects onto it.
		Get<Rigidbody2D>("Player").isKinematic = true;
	}

	[Fact]
	public void Job03_GameplayRun_CameraDescendsAndThePlayerScoresWhileFalling()
	{
		StartRun();
		float y = CameraT.position.y;
		Host.Run(1);
		// After one second the camera must have dropped more than a unit, and the score, its HUD
		// text and the landed count must all have moved.
		Assert.True(CameraT.position.y < y - 1);
		Assert.True(PlayerScore.scoreCount > 0);
		Assert.Equal(PlayerScore.scoreCount.ToString(), TextOf("ScoreText"));
		Assert.True(Pref("landed") >= 1);
	}

	[Fact]
	public void Camera_DescendsFasterOnHarderDifficulties()
	{
		float[] fell = new float[3];
		for (int d = 0; d < 3; d++)
		{
			// Each pass goes back through the splash, then sets exactly one difficulty flag before
			// loading Gameplay directly.
			Launch();
			GamePreferences.SetEasyDiffuculty(d == 0 ? 1 : 0);
			GamePreferences.SetMediumDiffuculty(d == 1 ? 1 : 0);
			GamePreferences.SetHardDiffuculty(d == 2 ? 1 : 0);
			Load("Gameplay");
			float y = CameraT.position.y;
			Host.Run(1);
			fell[d] = y - CameraT.position.y;
		}
		// One second of play moves the camera about 1, 1.5 and 2 units on easy, medium and hard.
		Assert.InRange(fell[0], 0.95f, 1.1f);
		Assert.InRange(fell[1], 1.45f, 1.6f);
		Assert.InRange(fell[2], 1.95f, 2.15f);
	}

	[Fact]
	public void Spawners_RecycleBackgroundsAndCloudsBelowTheView_NoEraserWhileLaddered()
	{
		StartRun();
		// Spawner slots 3 and 6 hold the erasers; all eight start 3 units apart, from y 0 down to
		// -21 at i = 7, with the first under the player.
		var clouds = Enumerable.Range(0, 8).Select(i => Made[(i == 3 || i == 6 ? "Eraser" : "Cloud") + i]).ToArray();
		Assert.Equal(Enumerable.Range(0, 8).Select(i => -3f * i), clouds.Select(c => c.transform.position.y));
		Assert.Equal(clouds[0].transform.position.x, PlayerAt.x);
		Made["Player"].SetActive(false);
		// With the player hidden and the ladder flag set, 12 s lets the camera pass the slots so
		// they are moved below -21, yet none comes back as an eraser.
		CloudSpawner.laddered = true;
		Host.Run(12);
		Assert.Contains(clouds, c => c.activeSelf && c.tag == "Cloud" && c.transform.position.y < -21);
		Assert.DoesNotContain(clouds, c => c.activeSelf && c.tag == "Deadly");
		// Backgrounds are recycled too, and at least one pickup is shown after the clouds move.
		Assert.Contains(Enumerable.Range(0, 3), i => Made["Background" + i].transform.position.y < -25);
		var pickups = new[] { "Coin0", "Coin1", "Coin2", "Coin3", "Coin4", "TriCoin5", "Life6", "Shield7" };
		Assert.Contains(pickups, On);

		// Once the flag clears, 6 s more must bring an eraser back.
		CloudSpawner.laddered = false;
		Host.Run(6);
		Assert.Contains(clouds, c => c.activeSelf && c.tag == "Deadly");
	}

	[Fact]
	public void StickKeyboardAndBounds_MoveThePlayerInsideTheScreen()
	{
		StartRun();
		Safe();
		var press = new PointerEventData();
		Made["Player"].transform.position = new Vector3(0, PlayerAt.y, 0);
		float x = PlayerAt.x;
		// Holding the left stick for 0.3 s moves the player left and sets the hair's Walk flag,
		// which clears on release.
		Get<JoyStick>("Left").OnPointerDown(press);
		Host.Run(0.3f);
		Assert.True(PlayerAt.x < x);
		Assert.True(Get<Animator>("Hair").GetBool("Walk"));
		Get<JoyStick>("Left").OnPointerUp(press);
		Assert.False(Get<Animator>("Hair").GetBool("Walk"));

		Input.SetAxis("Horizontal", 1);
		Host.Run(3);
		// Three seconds of full right input must pin the player 0.25 inside the screen's right
		// edge and leave its x scale at 1.3.
		float edge = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height)).x - 0.25f;
		Assert.Equal(edge, PlayerAt.x, 3);
		Assert.Equal(1.3f, Made["Player"].transform.localScale.x);
	}

	[Fact]
	public void Landing_CountsEachCloudAndAwardsTheEagleAt500()
	{
		Launch();
		PlayerPrefs.SetInt("landed", 498);
		var menu = Get<MainMenuController>("MainMenu");
		menu.StartGame();
		menu.StartGame();
		Until(() => Application.loadedLevelName == "Gameplay");
		// From 498, the run's first landing makes 499 within a second without the achievement; one
		// more cloud makes 500 and raises its banner.
		Until(() => Pref("landed") == 499, 1);
		Assert.Equal(0, Pref("landedAchievement"));
		Touch("Cloud1");
		Assert.Equal(500, Pref("landed"));
		Assert.Equal("THE EAGLE HAS LANDED", Banner);
	}

	[Fact]
	public void Job04_Pickups_CoinsLivesAndTheShield()
	{
		StartRun();
		Hold();
		int score = PlayerScore.scoreCount;
		Touch("Coin0");
		// A coin adds one coin and 50 points and hides itself; the triple coin then adds two coins
		// and 75 points, 125 over the start in all.
		Assert.Equal((1, score + 50, "1"), (PlayerScore.coinCount, PlayerScore.scoreCount, TextOf("CoinText")));
		Assert.False(On("Coin0"));
		Touch("TriCoin5");
		Assert.Equal((3, score + 125), (PlayerScore.coinCount, PlayerScore.scoreCount));

		// With the reincarnation counter at 49 and 8 lives, the life pickup gives 9 lives and 100
		// points (225 over the start) and sets both achievement flags.
		PlayerPrefs.SetInt("reincarnation", 49);
		PlayerScore.lifeCount = 8;
		Touch("Life6");
		Assert.Equal((9, score + 225, "9"), (PlayerScore.lifeCount, PlayerScore.scoreCount, TextOf("LifeText")));
		Assert.Equal(1, Pref("reincarnitionAchievement"));
		Assert.Equal(1, Pref("Cat"));
		Assert.Equal(2, Pref("achievementNum"));

		// The shield tints the player at once and the hair one frame later.
		Touch("Shield7");
		Assert.Equal(new Color32(5, 1, 128, 255), (Color32)Get<SpriteRenderer>("Player").color);
		Host.Frame();
		Assert.Equal(new Color32(5, 1, 128, 255), (Color32)Get<SpriteRenderer>("Hair").color);
		// While shielded, the eraser costs no life and takes the tint away instead, and gotErased
		// stays 0.
		Touch("Eraser3");
		Assert.Equal(9, PlayerScore.lifeCount);
		Assert.Equal(new Color32(0, 0, 0, 255), (Color32)Get<SpriteRenderer>("Player").color);
		Assert.Equal(0, Pref("gotErased"));
		// The eraser is moved away for a frame so the next Touch makes a new contact; now
		// unshielded, it costs a life and counts gotErased.
		Made["Eraser3"].transform.position = new Vector3(0, 100, 0);
		Host.Frame();
		Touch("Eraser3");
		Assert.Equal((8, 1), (PlayerScore.lifeCount, Pref("gotErased")));
	}

	[Fact]
	public void Job05_LivesAndGameOver_RespawnKeepsTheRunThenRecordsIt()
	{
		StartRun();
		Hold();
		PlayerScore.scoreCount = 120;
		PlayerScore.coinCount = 3;
		PlayerPrefs.SetInt("shopCoin", 10);
		for (int lives = 1; lives >= 0; lives--)
		{
			// The old controller is kept so the wait can tell when the reloaded scene's own
			// controller has replaced it.
			var old = GameplayController.instance;
			Touch("Eraser3");
			Assert.Equal(lives, PlayerScore.lifeCount);
			// Each eraser touch with lives left reloads Gameplay; the score, coins and remaining
			// lives carry over into the new scene.
			Until(() => GameplayController.instance != old && GameplayController.instance);
			Hold();
			// The restored score, plus a point for the first frame's fall.
			Assert.Equal(("121", "3", lives.ToString()), (TextOf("ScoreText"), TextOf("CoinText"), TextOf("LifeText")));
			// Setting the score back to 120 makes each respawn show the same restored value.
			PlayerScore.scoreCount = 120;
		}
		// Respawns record nothing, so the medium best is still 0.
		Assert.Equal(0, GamePreferences.GetMediumHighScore());

		Touch("BoundsDown");
		Assert.True(On("GameOverPanel"));
		// Leaving through the bottom bound with no lives ends the run as DIVED and records 120 and
		// 3 coins as the medium bests.
		Assert.Equal(("120", "3", "DIVED"), (TextOf("GameOverScore"), TextOf("GameOverCoins"), TextOf("DiedByWhat")));
		Assert.Equal((120, 3), (GamePreferences.GetMediumHighScore(), GamePreferences.GetMediumCoinScore()));
		// The run's 3 coins are added to the 10 already in shopCoin, giving 13, and the first-game
		// flag for medium is cleared.
		Assert.Equal(13, Pref("shopCoin"));
		Assert.Equal((0, 1, 1), (Pref("firstGameMedium"), Pref("playedMedium"), Pref("finishedGame")));
		Assert.False(PowerUpController.gameStarted);
		Assert.Equal(1, Pref("dived"));
	}

	[Fact]
	public void GameOver_KeepsEachDifficultysRecordOnATieAndAwardsTheRunsAchievements()
	{
		StartRun();
		string[] names = { "Easy", "Medium", "Hard" };
		for (int d = 0; d < 3; d++)
		{
			GamePreferences.SetEasyDiffuculty(d == 0 ? 1 : 0);
			GamePreferences.SetMediumDiffuculty(d == 1 ? 1 : 0);
			GamePreferences.SetHardDiffuculty(d == 2 ? 1 : 0);
			// For each difficulty, 50 points and 5 coins set the record; a tie on score with 4
			// coins keeps 5, while 51 replaces the score.
			GameManager.instance.CheckGameStatus(50, 5, -1);
			GameManager.instance.CheckGameStatus(50, 4, -1);
			Assert.Equal(1, Pref("played" + names[d]));
			var records = new[] { (GamePreferences.GetEasyHighScore(), GamePreferences.GetEasyCoinScore()),
				(GamePreferences.GetMediumHighScore(), GamePreferences.GetMediumCoinScore()), (GamePreferences.GetHardHighScore(), GamePreferences.GetHardCoinScore()) };
			Assert.Equal((50, 5), records[d]);
			GameManager.instance.CheckGameStatus(51, 6, -1);
			Assert.Equal(51, new[] { GamePreferences.GetEasyHighScore(), GamePreferences.GetMediumHighScore(), GamePreferences.GetHardHighScore() }[d]);
		}
		// Three calls for each of the three difficulties give 9 finished games, and playing all
		// three sets PlayedEverything.
		Assert.Equal(9, Pref("finishedGame"));
		Assert.Equal(1, Pref("PlayedEverything"));
		Assert.Equal(0, Pref("nopencilAchievement") + Pref("21pencilAchievement") + Pref("100pencilAchievement") + Pref("100000Achievement"));
		// A score of 100000 with no coins, then 21 and 100 coins, bring the four achievement flags
		// to a sum of 4.
		GameManager.instance.CheckGameStatus(100000, 0, -1);
		GameManager.instance.CheckGameStatus(0, 21, -1);
		GameManager.instance.CheckGameStatus(0, 100, -1);
		Assert.Equal(4, Pref("nopencilAchievement") + Pref("21pencilAchievement") + Pref("100pencilAchievement") + Pref("100000Achievement"));
	}

	[Fact]
	public void Booster_GivesFiveLivesForOneRunOnly()
	{
		Launch();
		PlayerPrefs.SetInt("poweredUp", 1);
		StartRun();
		// The poweredUp flag gives the next run five lives and is cleared by it, so the following
		// run is back to two.
		Assert.Equal((5, "5", 0), (PlayerScore.lifeCount, TextOf("LifeText"), Pref("poweredUp")));
		StartRun();
		Assert.Equal(2, PlayerScore.lifeCount);
	}

	[Fact]
	public void Job06_NewHighScore_BannerAndCounterAfterTheFirstFinishedGame()
	{
		Launch();
		PlayerPrefs.SetInt("firstGameMedium", 0);
		PlayerPrefs.SetInt("newHighScore", 9);
		GamePreferences.SetMediumHighScore(3);
		var menu = Get<MainMenuController>("MainMenu");
		menu.StartGame();
		menu.StartGame();
		// With firstGameMedium cleared and a best of 3, reaching 4 points counts as a new high
		// score; its text, font 15, animator flag, counter going from 9 to 10 and banner all
		// follow.
		Until(() => PlayerScore.newHighScore);
		Assert.Equal(4, PlayerScore.scoreCount);
		Assert.Equal(("NEW HIGH SCORE", 15), (TextOf("ScoreUI3"), Get<Text>("ScoreUI3").fontSize));
		Assert.True(Get<Animator>("HighScoreAnim").GetBool("newHighScore"));
		Assert.Equal(10, Pref("newHighScore"));
		Assert.Equal("CONTINUOUS IMPROVEMENT", Banner);
	}

	[Fact]
	public void NewHighScore_NeverOnTheFirstFinishedGameOfADifficulty()
	{
		StartRun();
		Host.Run(0.5f);
		// A fresh launch leaves firstGameMedium set, so beating the stored best during that first
		// game shows no high score.
		Assert.True(PlayerScore.scoreCount > GamePreferences.GetMediumHighScore());
		Assert.False(PlayerScore.newHighScore);
		Assert.Equal("", TextOf("ScoreUI1"));
	}

	/// <summary>A long run with the given power-ups owned.</summary>
	static void SafeRunOwning(params string[] powerUps)
	{
		Launch();
		foreach (string key in powerUps) PlayerPrefs.SetInt(key, 1);
		StartRun();
		Safe();
	}

	static void Ready(string bar)
	{
		// Setting the fill almost to zero and running one frame makes the bar's button usable and
		// shows its F sign.
		Get<Image>(bar + "FillingImage").fillAmount = 0.001f;
		Host.Frame();
	}

	[Fact]
	public void Job07_PowerUps_OwnedBarsDrainWhileTheGameRunsOthersStayLocked()
	{
		Launch();
		PlayerPrefs.SetInt("LadderJack", 1);
		StartRun();
		Host.Run(1);
		// Only the owned ladder bar drains, to about 0.91 after one second; the parachute bar
		// stays full and locked, and the ladder button stays off until its bar runs out.
		Assert.InRange(Get<Image>("LadderFillingImage").fillAmount, 0.9f, 0.93f);
		Assert.Equal(1, Get<Image>("ParachuteFillingImage").fillAmount);
		Assert.True(On("lockedParachute") && On("LadderBTNIMG") && !On("lockedLadder"));
		Assert.False(Get<Button>("LadderBTN").interactable);

		// Pressing the button of an unowned power-up leaves parachuted unset.
		Get<PowerUpController>("PowerUpController").ParachuteButton();
		Host.Frame();
		Assert.False(CameraScript.parachuted);
		Ready("Ladder");
		Assert.True(Get<Button>("LadderBTN").interactable && On("F2"));
	}

	[Fact]
	public void PowerUps_SlowMotionResetsTheCameraAndHoldsTheOtherBars()
	{
		SafeRunOwning("slowMotion", "LadderJack");
		Host.Run(2);
		var cs = Get<CameraScript>("Main Camera");
		Ready("SlowMotion");
		Assert.True(On("F1"));
		Get<PowerUpController>("PowerUpController").SlowMotionButton();
		// Slow motion sets the camera speed to 1.5; for about 6 s the ladder bar is frozen and the
		// slow-motion bar is full, after which the ladder bar drains again.
		Assert.InRange(cs.speed, 1.5f, 1.51f);
		float ladder = Get<Image>("LadderFillingImage").fillAmount;
		Host.Run(5.9f);
		Assert.Equal(ladder, Get<Image>("LadderFillingImage").fillAmount);
		Assert.Equal(1, Get<Image>("SlowMotionFillingImage").fillAmount);
		Host.Run(0.2f);
		Assert.True(Get<Image>("LadderFillingImage").fillAmount < ladder);
	}

	[Fact]
	public void PowerUps_LadderRidesThenSteersToTheNextCloud()
	{
		SafeRunOwning("LadderJack");
		Ready("Ladder");
		Get<PowerUpController>("PowerUpController").LadderButton();
		Host.Frame();
		// The ladder sets the three laddered flags, blocks the stick, zeroes the player's gravity
		// and shows the ladder figure.
		Assert.True(CameraScript.laddered && CloudSpawner.laddered && PencilMagnet.laddered);
		Assert.False(Get<Button>("Left").interactable);
		Assert.Equal(0, Get<Rigidbody2D>("Player").gravityScale);
		Assert.True(On("JackEl"));
		Host.Run(4.9f);
		// Every cloud is moved two units left of the player, so the steering after the ladder has
		// a next cloud to the left.
		foreach (var cloud in GameObject.FindGameObjectsWithTag("Cloud")) cloud.transform.position = new Vector3(PlayerAt.x - 2, cloud.transform.position.y, 0);
		Host.Run(0.1f);
		Assert.False(CameraScript.laddered || CloudSpawner.laddered || PencilMagnet.laddered);
		Assert.True(Get<Button>("Right").interactable);
		Assert.Null(Made["Player"].transform.parent);
		// At about 5 s the ladder ends: the flags clear, the controls return, the player is
		// unparented with gravity 2, and HelpMeReachNextCloud is set toward a NextCloud below.
		Assert.True(Host.Get<bool>(Get<PlayerMoveJoystick>("Player"), "HelpMeReachNextCloud"));
		Assert.True(Made["NextCloud"].transform.position.y < PlayerAt.y);
		Assert.Equal(2, Get<Rigidbody2D>("Player").gravityScale);
		Host.Run(0.2f);
		Assert.True(Host.Get<bool>(Get<PlayerMoveJoystick>("Player"), "HelpMeReachNextCloud"));
		// 0.2 s later the help is still on and pushes the player left, toward the clouds.
		Assert.True(Get<Rigidbody2D>("Player").velocity.x < 0);
	}

	[Fact]
	public void PowerUps_PencilCasePullsPencilsOnlyWhileItLasts()
	{
		SafeRunOwning("PencilCase");
		Hold();
		Made["Coin0"].SetActive(true);
		Made["Coin0"].transform.position = PlayerAt + new Vector3(2, 0, 0);
		Host.Run(0.5f);
		// Before the pencil case is used, a coin 2 units to the right stays put.
		Assert.Equal(PlayerAt.x + 2, Made["Coin0"].transform.position.x);
		Ready("PencilCase");
		Get<PowerUpController>("PowerUpController").PencilCaseButton();
		Assert.True(On("PencilCasePointer"));
		Host.Run(0.5f);
		// Once the pencil case is used, it pulls that coin in within half a second.
		Assert.Equal(1, PlayerScore.coinCount);

		Host.Run(9.6f);
		// About ten seconds later the pointer hides, and a new coin at the same offset is no
		// longer pulled.
		Assert.False(On("PencilCasePointer"));
		Made["Coin1"].SetActive(true);
		Made["Coin1"].transform.position = PlayerAt + new Vector3(2, 0, 0);
		Host.Run(0.5f);
		Assert.Equal(PlayerAt.x + 2, Made["Coin1"].transform.position.x);
	}

	[Fact]
	public void PowerUps_ParachuteCarriesThePlayerThroughTheFloors()
	{
		SafeRunOwning("Parachute");
		Ready("Parachute");
		Get<PowerUpController>("PowerUpController").ParachuteButton();
		// The parachute sets both parachuted flags, turns off Cloud0's collider and parents the
		// player to the camera; after 8.3 s these are undone and gravity is 5.
		Assert.True(CameraScript.parachuted && PlayerMoveJoystick.parachuted && On("Parachute"));
		Assert.False(Get<BoxCollider2D>("Cloud0").enabled);
		Assert.Same(CameraT, Made["Player"].transform.parent);
		Host.Run(8.3f);
		Assert.False(CameraScript.parachuted || On("Parachute"));
		Assert.True(Get<BoxCollider2D>("Cloud0").enabled);
		Assert.Equal(5, Get<Rigidbody2D>("Player").gravityScale);
	}

	[Fact]
	public void Job08_PauseAndResume_TimeStopsAndFivePairsAwardBusinessmanOnce()
	{
		StartRun();
		var gameplay = GameplayController.instance;
		gameplay.PauseGame();
		float y = CameraT.position.y;
		Host.Run(1);
		// While paused, a second of host time does not move the camera; after resuming, one frame
		// does.
		Assert.Equal(y, CameraT.position.y);
		Assert.True(On("PausePanel"));
		gameplay.ResumeGame();
		Host.Frame();
		Assert.True(CameraT.position.y < y);
		Assert.False(On("PausePanel"));

		for (int i = 0; i < 3; i++) { gameplay.PauseGame(); gameplay.ResumeGame(); }
		// The first pair and three more make four with no achievement; the fifth raises
		// BUSINESSMAN, and a sixth is still counted but grants nothing new.
		Assert.Equal(0, Pref("achievementNum"));
		gameplay.PauseGame();
		gameplay.ResumeGame();
		Assert.Equal("BUSINESSMAN", Banner);
		gameplay.PauseGame();
		gameplay.ResumeGame();
		Assert.Equal((1, 1, 6), (Pref("achievementNum"), Pref("pauseresumeAchievement"), Pref("pauseresume")));
	}

	[Fact]
	public void Job09_LeavingAFinishedRun_InterstitialOnEveryThirdGameplayLoad()
	{
		StartRun();
		Get<admobControllerGame>("AdGame").GameOverShowAd();
		// The first call goes straight back to the main menu within a second, because no
		// interstitial is loaded on the first Gameplay load.
		Until(() => Application.loadedLevelName == "MainMenu", 1);
		Load("Gameplay");
		Assert.Null(Host.Get<InterstitialAd>(Get<admobControllerGame>("AdGame"), "interstitial"));
		// Counting the run's own load, this is the third Gameplay load, and only it has a loaded
		// interstitial; showing it keeps Gameplay loaded and uses up the ad.
		Load("Gameplay");
		var ad = Host.Get<InterstitialAd>(Get<admobControllerGame>("AdGame"), "interstitial");
		Assert.True(ad.IsLoaded());
		Get<admobControllerGame>("AdGame").GameOverShowAd();
		Host.Run(1);
		Assert.Equal("Gameplay", Application.loadedLevelName);
		Assert.False(ad.IsLoaded());
	}

	[Fact]
	public void Job18_OutfitInARun_EquippedPiecesShowAndFollowTheShield()
	{
		Launch();
		foreach (string key in new[] { "Halo", "Cloak", "Radio", "Sword", "sakal", "SilverJack" }) PlayerPrefs.SetInt(key, 1);
		StartRun();
		// Owned pieces show, with the silver shine; the unowned pieces and the golden shine stay
		// hidden, and the player stays white with no shield.
		Assert.True(On("Halo") && On("Cloak") && On("Radio") && On("Sword") && On("Sakal") && On("ShineSilver"));
		Assert.False(On("Horn") || On("Tail") || On("Trident") || On("ShineGolden"));
		Assert.Equal(new Color32(255, 255, 255, 255), (Color32)Get<SpriteRenderer>("Player").color);

		StartRun();
		PlayerPrefs.SetInt("Radio", 0);
		PlayerPrefs.SetInt("Halo", 0);
		PlayerPrefs.SetInt("sakal", 0);
		StartRun();
		// After three pieces are turned off, a later run hides them and the Hat while still
		// showing Sac, Cloak and Items.
		Assert.False(On("Radio") || On("Hat") || On("Sakal"));
		Assert.True(On("Sac") && On("Cloak") && On("Items"));
	}
}
