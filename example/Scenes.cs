using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scenes the example plays, built in code from the project's classes the way the engine's
/// scene files would hold them. Art is missing, so sprites and clips are blank placeholders.
/// </summary>
public static class Scenes
{
	/// <summary>The last object built under each name, so a host can reach inactive ones.</summary>
	public static readonly Dictionary<string, GameObject> Made = new Dictionary<string, GameObject>();

	public static void Register()
	{
		Host.Register("Splash", Splash);
		Host.Register("MainMenu", MainMenu);
		Host.Register("Gameplay", Gameplay);
	}

	#region HELPERS
	public static GameObject Obj(string name, Transform parent = null, float x = 0, float y = 0, string tag = null, bool active = true)
	{
		var go = new GameObject(name);
		if (tag != null) go.tag = tag;
		go.transform.parent = parent;
		go.transform.localPosition = new Vector3(x, y, 0);
		go.SetActive(active);
		Made[name] = go;
		return go;
	}

	/// <summary>Adds a component and sets its serialized fields, given as name, value pairs.</summary>
	public static T Add<T>(GameObject go, params object[] fields) where T : Component, new()
	{
		T c = go.AddComponent<T>();
		for (int i = 0; i < fields.Length; i += 2) Host.Set(c, (string)fields[i], fields[i + 1]);
		return c;
	}

	public static Text Text(string name, Transform parent = null) => Add<Text>(Obj(name, parent));

	public static Button Button(string name, Transform parent = null)
	{
		var go = Obj(name, parent);
		Add<Image>(go);
		return Add<Button>(go);
	}

	public static Image Image(string name, Transform parent = null) => Add<Image>(Obj(name, parent));
	public static Animator Anim(string name, Transform parent = null) => Add<Animator>(Obj(name, parent));
	public static GameObject Off(string name, Transform parent = null) => Obj(name, parent, active: false);
	public static AudioClip Clip(string name) => new AudioClip(name, 1f);
	public static Sprite Sprite() => new Sprite(1, 1);

	public static BoxCollider2D Box(GameObject go, float width, float height, bool trigger, float offsetY = 0) =>
		Add<BoxCollider2D>(go, "size", new Vector2(width, height), "isTrigger", trigger, "offset", new Vector2(0, offsetY));

	public static GameObject CameraObject()
	{
		var cam = Obj("Main Camera", tag: "MainCamera");
		Add<Camera>(cam);
		Add<AudioListener>(cam);
		return cam;
	}
	#endregion

	#region SCENES
	/// <summary>The objects kept across scene loads; every scene that holds them brings a copy.</summary>
	public static void Persistent()
	{
		Add<GameManager>(Obj("GameManager"));
		var banner = Obj("AchievementController");
		Add<AchievementController>(banner, "anim", Add<Animator>(banner), "animClip", new AnimationClip(),
			"acName", Text("AchievementName", banner.transform), "acNameLong", Text("AchievementNameLong", banner.transform),
			"achievementClip", Clip("achievement"));
		var theme = Obj("ThemeController");
		Add<AudioSource>(theme);
		Add<ThemeController>(theme, "CaveManTheme", Off("CaveManTheme", theme.transform), "AngelTheme", Off("AngelTheme", theme.transform),
			"WizardTheme", Off("WizardTheme", theme.transform), "DevilTheme", Off("DevilTheme", theme.transform), "ThugTheme", Off("ThugTheme", theme.transform));
		var music = Obj("MusicController");
		Add<MusicController>(music, "audioSource", Add<AudioSource>(music), "DevilMusic", Clip("devil"), "AngelMusic", Clip("angel"),
			"WizardMusic", Clip("wizard"), "ThugMusic", Clip("thug"), "CavemanMusic", Clip("caveman"), "NormalBGMusic", Clip("normal"));
		var ads = Obj("admobController");
		Add<admobController>(ads, "rewardedPanel", Off("RewardedPanel", ads.transform), "rewardedPanel2", Off("RewardedPanel2", ads.transform),
			"buttonClip", Clip("button"), "WhooshClip", Clip("whoosh"));
		var fader = Obj("SceneFader");
		Add<SceneFader>(fader, "fadePanel", Off("FadePanel", fader.transform), "fadeAnim", Add<Animator>(fader));
	}

	public static void Splash()
	{
		CameraObject();
		Persistent();
		Add<SplashController>(Obj("Splash"));
	}

	public static void MainMenu()
	{
		CameraObject();
		Persistent();
		var menu = Obj("MainMenu");
		Add<AudioSource>(menu);
		Add<MainMenuController>(menu, "instroductionPanel", Off("InstructionPanel"), "shoppingPanel", Off("ShoppingPanel"),
			"FirstTimeStartGame", Off("FirstTimeStartGame"), "musicBTN", Button("MusicButton"), "leaderbboardBTN", Button("LeaderboardButton"),
			"drawingClip", Clip("drawing"), "buttonClip", Clip("button"), "ToggleOnClip", Clip("toggleOn"), "ToggleOffClip", Clip("toggleOff"),
			"musicIcons", new[] { Sprite(), Sprite() }, "Instruction", Anim("Instruction"), "LeaderboardImage", Image("LeaderboardImage"),
			"LeaderboardImage2", Image("LeaderboardImage2"), "OnlineAnim", Anim("Online"), "InfoAnim", Anim("Info"));
	}

	/// <summary>
	/// A run: the camera with its collectors, spawners and bounds, three background tiles, a pool
	/// of six clouds, two erasers and eight pickups, the player with the outfit holders, the stick
	/// buttons, the power-ups and the HUD.
	/// </summary>
	public static void Gameplay()
	{
		var cam = CameraObject();
		var camera = Add<CameraScript>(cam);
		var t = cam.transform;
		Box(Add<CloudCollector>(Obj("CloudCollector", t, 0, 6)).gameObject, 20, 1, true);
		Box(Add<BGColletor>(Obj("BGCollector", t, 0, 6)).gameObject, 20, 1, true);
		Box(Add<BGSpawner>(Obj("BGSpawner", t, 0, -8)).gameObject, 20, 1, true);
		Box(Obj("BoundsUp", t, 0, 5.5f, "BoundsUp"), 20, 1, true);
		Box(Obj("BoundsDown", t, 0, -5.5f, "BoundsDown"), 20, 1, true);
		var ladderMid = Obj("LadderedMid", t, 0, 1);

		for (int i = 0; i < 3; i++)
		{
			var tile = Obj("Background" + i, null, 0, -10 * i, "Background");
			Add<SpriteRenderer>(tile, "sprite", new Sprite(5, 10));
			Add<BGScaler>(tile);
			Box(tile, 5, 10, true);
		}

		var clouds = new GameObject[8];
		var floors = new GameObject[6];
		int floor = 0;
		for (int i = 0; i < clouds.Length; i++)
		{
			// Two of the eight are erasers: a trigger only, so the player goes through them.
			bool eraser = i == 3 || i == 6;
			var cloud = clouds[i] = Obj((eraser ? "Eraser" : "Cloud") + i, tag: eraser ? "Deadly" : "Cloud");
			Add<SpriteRenderer>(cloud);
			if (eraser) Box(cloud, 1.5f, 0.4f, true);
			else
			{
				Box(cloud, 2, 0.4f, false);
				Box(cloud, 2, 0.5f, true, 0.15f);
				floors[floor++] = cloud;
			}
		}

		var pickups = new GameObject[8];
		var pencils = new GameObject[5];
		for (int i = 0; i < pickups.Length; i++)
		{
			string tag = i < 5 ? "Coin" : i == 5 ? "TriCoin" : i == 6 ? "Life" : "Shield";
			var pickup = pickups[i] = Obj(tag + i, tag: tag);
			Box(pickup, 0.5f, 0.5f, true);
			if (i < 5) pencils[i] = pickup;
			if (i < 5) Add<PencilMagnet>(pickup).enabled = false;
		}

		var playerGO = Obj("Player", null, 0, 0.8f);
		Add<SpriteRenderer>(playerGO, "color", (Color)Color.black);
		Add<Rigidbody2D>(playerGO);
		Box(playerGO, 0.6f, 1, false);
		Add<Animator>(playerGO);
		Add<AudioSource>(playerGO);
		var p = playerGO.transform;
		var hair = Obj("Hair", p);
		Add<SpriteRenderer>(hair);
		Add<makeMyColorSame>(hair);
		var ladder = Obj("LadderJackCollider", p, 0, 0, "LadderGameplay", false);
		Box(ladder, 1, 1, true);
		var ladderImage = Off("LadderJackImage");
		var jackEl = Off("JackEl", p);
		Add<SpriteRenderer>(jackEl);
		var parachute = Off("Parachute", p);
		var sac = Obj("Sac", p);
		Add<sacController>(sac, "kuyruk", Off("Tail", sac.transform), "pelerin", Off("Cloak", sac.transform), "armor", Off("Armor", sac.transform),
			"nigu", Off("Necklace", sac.transform), "popalloon", Off("PopalloonBack", sac.transform), "melekasa", Off("MagicWandBack", sac.transform),
			"wings", Off("Wings", sac.transform), "money", Off("Radio", sac.transform));
		var hat = Obj("Hat", p);
		Add<hatController>(hat, "MelekSapka", Off("Halo", hat.transform), "DevilSapka", Off("Horn", hat.transform),
			"Wizard", Off("PointedHat", hat.transform), "nigusapka", Off("ThugGear", hat.transform));
		Add<sakalController>(Obj("Sakal", p));
		var items = Obj("Items", p);
		Add<PlayerShopController>(items, "kilic", Off("Sword", items.transform), "devilFork", Off("Trident", items.transform),
			"asa", Off("WizardStuff", items.transform), "PLAYER", playerGO, "popalloon", Off("Popalloon", items.transform),
			"melekasa", Off("MagicWand", items.transform), "shineGolden", Off("ShineGolden", p), "shineSilver", Off("ShineSilver", p),
			"shineBronze", Off("ShineBronze", p));

		var left = Button("Left");
		Add<JoyStick>(left.gameObject);
		var right = Button("Right");
		Add<JoyStick>(right.gameObject);

		var hud = Obj("HUD");
		var gameOverPanel = Off("GameOverPanel", hud.transform);
		Add<admobControllerGame>(Obj("AdGame"));
		var gameplay = Add<GameplayController>(Obj("GameplayController"), "scoreText", Text("ScoreText", hud.transform),
			"coinText", Text("CoinText", hud.transform), "lifeText", Text("LifeText", hud.transform),
			"gameOverScoreText", Text("GameOverScore", gameOverPanel.transform), "gameOverCoinText", Text("GameOverCoins", gameOverPanel.transform),
			"pausePanel", Off("PausePanel", hud.transform), "gameOverPanel", gameOverPanel);

		var score = Add<PlayerScore>(playerGO, "coinClip", Clip("coin"), "lifeClip", Clip("life"), "clapClip", Clip("clap"),
			"scoreUI1", Text("ScoreUI1", hud.transform), "scoreUI2", Text("ScoreUI2", hud.transform), "scoreUI3", Text("ScoreUI3", hud.transform),
			"scoreUI4", Text("ScoreUI4", hud.transform), "diedbyWhat", Text("DiedByWhat", gameOverPanel.transform), "highScoreAnim", Anim("HighScoreAnim", hud.transform));
		Add<PlayerMoveJoystick>(playerGO, "hairAnim", Add<Animator>(hair), "hair", hair, "CameraT", t, "sacT", sac.transform,
			"NiguT", hat.transform, "PopallonT", items.transform, "JackEl", jackEl, "player", playerGO, "LadderJackImage", ladderImage,
			"LadderJackCollider", ladder, "LeftBtn", left, "RightBTn", right, "NextCloudTrasform", Obj("NextCloud").transform,
			"LadderedMidTransform", ladderMid.transform, "gumpatClip", new[] { Clip("gumpat0"), Clip("gumpat1") });
		Add<PlayerBounds>(playerGO);
		Add<Player>(playerGO);

		Add<CloudSpawner>(Obj("CloudSpawner", t, 0, -8), "clouds", clouds, "collectables", pickups);
		Box(Made["CloudSpawner"], 20, 1, true);

		var wind = Obj("Wind");
		var power = new List<object> { "playerGO", playerGO, "parasüt", parachute, "CameraT", t, "GPC", gameplay, "playerScore", score,
			"CS", camera, "LadderJackGO", ladder, "LadderJackImage", ladderImage, "LadderJackIMAGEGO", Off("LadderJackIMAGEGO"),
			"ParachuteClip", Clip("parachute"), "WindClip", Add<AudioSource>(wind), "pencils", pencils, "zeminler", floors,
			"pencilCasePointer", Off("PencilCasePointer") };
		foreach (string name in new[] { "F1", "F2", "F3", "F4", "lockedLadder", "lockedPencilCase", "lockedParachute", "lockedSlowMotion",
			"LadderBTNIMG", "PencilBTNIMG", "ParachuteBTNIMG", "slowMotionBTNIMG" })
			power.AddRange(new object[] { name, Off(name) });
		foreach (string name in new[] { "SlowMotion", "Ladder", "PencilCase", "Parachute" })
			power.AddRange(new object[] { name + "BTN", Button(name + "BTN"), name + "FillingImage", Image(name + "FillingImage") });
		Add<PowerUpController>(Obj("PowerUpController"), power.ToArray());
	}
	#endregion
}
