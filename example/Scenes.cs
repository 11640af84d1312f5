/*
 * Builds each of the game's scenes in code. Register pairs a scene name with a builder method, and
 * each builder creates its GameObjects and adds the project's components, filling their serialized
 * fields from name, value pairs through Add. Obj is the one place objects are made, and it records
 * each of them in Made under its name. That lets a later step in the same builder fetch an object
 * by name (Icons, the CloudSpawner collider, PopalloonSquare). C# evaluates arguments left to
 * right before a call, so every object passed as a field value exists before the component that
 * receives it is added. Base gives the later scenes a tagged main camera plus the Persistent set,
 * while Gameplay builds its own camera and no persistent set.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every scene the game loads, built in code from the project's classes the way the engine's
/// scene files would hold them. Art is missing, so sprites and clips are blank placeholders.
/// </summary>
public static class Scenes
{
	/// <summary>The last object built under each name, so a host can reach inactive ones.</summary>
	public static readonly Dictionary<string, GameObject> Made = new Dictionary<string, GameObject>();

	/// <summary>
	/// Only method groups are passed here, so no scene is built by Register itself; each builder
	/// runs when Host invokes it under its name string.
	/// </summary>
	public static void Register()
	{
		Host.Register("Splash", Splash);
		Host.Register("MainMenu", MainMenu);
		Host.Register("Gameplay", Gameplay);
		Host.Register("HighScore", HighScore);
		Host.Register("Shopping", Shopping);
		Host.Register("Inventory", Inventory);
		Host.Register("Trophy", Trophy);
	}

	#region HELPERS
	/// <summary>
	/// The parent is set before the local position, so x and y are offsets from the parent, or from
	/// the world origin when parent is null. Activation comes last, and a null tag leaves the
	/// object's default tag.
	/// </summary>
	public static GameObject Obj(string name, Transform parent = null, float x = 0, float y = 0, string tag = null, bool active = true)
	{
		var go = new GameObject(name);
		if (tag != null) go.tag = tag;
		go.transform.parent = parent;
		go.transform.localPosition = new Vector3(x, y, 0);
		go.SetActive(active);
		// The entry is replaced, so Made keeps only the latest object for each name. Any lookup by
		// name must happen before another object reuses that name.
		Made[name] = go;
		return go;
	}

	/// <summary>Adds a component and sets its serialized fields, given as name, value pairs.</summary>
	public static T Add<T>(GameObject go, params object[] fields) where T : Component, new()
	{
		T c = go.AddComponent<T>();
		// Walks the pairs two at a time. fields[i] must be a string or the cast throws, and an odd
		// count throws when fields[i + 1] runs past the end. Fields are set in the order given,
		// after the component is already on the object; with no pairs the component keeps its
		// defaults.
		for (int i = 0; i < fields.Length; i += 2) Host.Set(c, (string)fields[i], fields[i + 1]);
		return c;
	}

	public static Text Text(string name, Transform parent = null) => Add<Text>(Obj(name, parent));

	/// <summary>
	/// A button is one object carrying an Image followed by a Button. The Button component is
	/// returned, so callers reach the object through its gameObject.
	/// </summary>
	public static Button Button(string name, Transform parent = null)
	{
		var go = Obj(name, parent);
		Add<Image>(go);
		return Add<Button>(go);
	}

	public static Image Image(string name, Transform parent = null) => Add<Image>(Obj(name, parent));
	public static Animator Anim(string name, Transform parent = null) => Add<Animator>(Obj(name, parent));
	/// <summary>
	/// The object starts inactive, yet it is still recorded in Made and can be passed as a field
	/// value.
	/// </summary>
	public static GameObject Off(string name, Transform parent = null) => Obj(name, parent, active: false);
	public static AudioClip Clip(string name) => new AudioClip(name, 1f);
	public static Sprite Sprite() => new Sprite(1, 1);

	/// <summary>
	/// The box is centred offsetY above the object's origin, with no x offset. Example: Box(cloud,
	/// 2, 0.5f, true, 0.15f) spans y from -0.1 to 0.4 around the cloud.
	/// </summary>
	public static BoxCollider2D Box(GameObject go, float width, float height, bool trigger, float offsetY = 0) =>
		Add<BoxCollider2D>(go, "size", new Vector2(width, height), "isTrigger", trigger, "offset", new Vector2(0, offsetY));

	public static GameObject CameraObject()
	{
		var cam = Obj("Main Camera", tag: "MainCamera");
		Add<Camera>(cam);
		Add<AudioListener>(cam);
		return cam;
	}

	/// <summary>Objects named after the fields they fill, as name, object pairs for Add.</summary>
	public static object[] Named(bool active, params string[] names) =>
		names.SelectMany(n => new object[] { n, Obj(n, active: active) }).ToArray();

	/// <summary>
	/// HighScore, Shopping, Inventory and Trophy start with this. Splash and MainMenu make the same
	/// two calls inline.
	/// </summary>
	public static void Base()
	{
		CameraObject();
		Persistent();
	}
	#endregion

	#region SCENES
	/// <summary>The objects kept across scene loads; every scene that holds them brings a copy.</summary>
	public static void Persistent()
	{
		// Each controller's sub-objects and inner components are built while its argument list is
		// evaluated. On the banner the Animator therefore comes before AchievementController, and
		// both texts are children of the banner.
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
		// Field names are the controller's as they stand (instroductionPanel, leaderbboardBTN).
		// The objects they name are root objects, none parented to the menu, and musicIcons gets
		// two blank sprites.
		Add<MainMenuController>(menu, "instroductionPanel", Off("InstructionPanel"), "shoppingPanel", Off("ShoppingPanel"),
			"FirstTimeStartGame", Off("FirstTimeStartGame"), "musicBTN", Button("MusicButton"), "leaderbboardBTN", Button("LeaderboardButton"),
			"drawingClip", Clip("drawing"), "buttonClip", Clip("button"), "ToggleOnClip", Clip("toggleOn"), "ToggleOffClip", Clip("toggleOff"),
			"musicIcons", new[] { Sprite(), Sprite() }, "Instruction", Anim("Instruction"), "LeaderboardImage", Image("LeaderboardImage"),
			"LeaderboardImage2", Image("LeaderboardImage2"), "OnlineAnim", Anim("Online"), "InfoAnim", Anim("Info"));
		// Named gives seven inactive root objects, each filling the field of the same name. Concat
		// then appends the two clip pairs, keeping the name, value alternation intact.
		Add<OptionsController>(Obj("Options"), Named(false, "easySign", "mediumSign", "hardSign", "areUSurePanel", "gameresettedText",
			"EasydifPanel", "HarddifPanel").Concat(new object[] { "buttonClip", Clip("button"), "WhooshClip", Clip("whoosh") }).ToArray());
	}

	/// <summary>
	/// A run: the camera with its collectors, spawners and bounds, three background tiles, a pool
	/// of six clouds, two erasers and eight pickups, the player with the outfit holders, the stick
	/// buttons, the power-ups and the HUD.
	/// </summary>
	public static void Gameplay()
	{
		// Everything built under t below is a child of the camera, so its x and y are offsets that
		// travel with the camera.
		var cam = CameraObject();
		var camera = Add<CameraScript>(cam);
		var t = cam.transform;
		// Collectors sit 6 above the camera and the spawners 8 below it, each as a 20 by 1 trigger
		// strip. BoundsUp and BoundsDown at plus and minus 5.5 are tagged triggers with no script.
		Box(Add<CloudCollector>(Obj("CloudCollector", t, 0, 6)).gameObject, 20, 1, true);
		Box(Add<BGColletor>(Obj("BGCollector", t, 0, 6)).gameObject, 20, 1, true);
		Box(Add<BGSpawner>(Obj("BGSpawner", t, 0, -8)).gameObject, 20, 1, true);
		Box(Obj("BoundsUp", t, 0, 5.5f, "BoundsUp"), 20, 1, true);
		Box(Obj("BoundsDown", t, 0, -5.5f, "BoundsDown"), 20, 1, true);
		var ladderMid = Obj("LadderedMid", t, 0, 1);

		for (int i = 0; i < 3; i++)
		{
			// Tiles are 10 tall and placed every 10 units downward (y 0, -10, -20), so each tile's
			// sprite and 5 by 10 trigger meet the next one edge to edge.
			var tile = Obj("Background" + i, null, 0, -10 * i, "Background");
			Add<SpriteRenderer>(tile, "sprite", new Sprite(5, 10));
			Add<BGScaler>(tile);
			Box(tile, 5, 10, true);
		}

		// Slots 3 and 6 are erasers and the other six are floors, so floors fills in slot order 0,
		// 1, 2, 4, 5, 7. floors holds exactly six entries, and fewer erasers would overrun it.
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
				// A floor has a solid 2 by 0.4 box spanning y -0.2 to 0.2 and a trigger lifted
				// 0.15 that spans -0.1 to 0.4. The trigger thus reaches 0.2 above the solid top,
				// where a body resting on the cloud stands.
				Box(cloud, 2, 0.4f, false);
				Box(cloud, 2, 0.5f, true, 0.15f);
				floors[floor++] = cloud;
			}
		}

		var pickups = new GameObject[8];
		var pencils = new GameObject[5];
		for (int i = 0; i < pickups.Length; i++)
		{
			// Slots 0 to 4 are coins, 5 is a TriCoin, 6 a Life and 7 a Shield. Each name joins the
			// tag and the slot, as in Coin0 or Shield7.
			string tag = i < 5 ? "Coin" : i == 5 ? "TriCoin" : i == 6 ? "Life" : "Shield";
			var pickup = pickups[i] = Obj(tag + i, tag: tag);
			Box(pickup, 0.5f, 0.5f, true);
			if (i < 5) pencils[i] = pickup;
			// Only the five coins go into pencils, and only they carry a PencilMagnet, which
			// starts disabled.
			if (i < 5) Add<PencilMagnet>(pickup).enabled = false;
		}

		// The player starts 0.8 above the origin. Its body, collider, Animator and AudioSource are
		// added before the scripts further down (PlayerScore, PlayerMoveJoystick, PlayerBounds,
		// Player).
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
		// The ladder trigger is an inactive child of the player, while LadderJackImage is an
		// inactive root object, not a child.
		var ladder = Obj("LadderJackCollider", p, 0, 0, "LadderGameplay", false);
		Box(ladder, 1, 1, true);
		var ladderImage = Off("LadderJackImage");
		var jackEl = Off("JackEl", p);
		Add<SpriteRenderer>(jackEl);
		var parachute = Off("Parachute", p);
		var sac = Obj("Sac", p);
		// Each outfit piece is an inactive child of Sac. The field names and the object names
		// differ, so a search by object name must use the second word of each pair.
		Add<sacController>(sac, "kuyruk", Off("Tail", sac.transform), "pelerin", Off("Cloak", sac.transform), "armor", Off("Armor", sac.transform),
			"nigu", Off("Necklace", sac.transform), "popalloon", Off("PopalloonBack", sac.transform), "melekasa", Off("MagicWandBack", sac.transform),
			"wings", Off("Wings", sac.transform), "money", Off("Radio", sac.transform));
		var hat = Obj("Hat", p);
		Add<hatController>(hat, "MelekSapka", Off("Halo", hat.transform), "DevilSapka", Off("Horn", hat.transform),
			"Wizard", Off("PointedHat", hat.transform), "nigusapka", Off("ThugGear", hat.transform));
		Add<sakalController>(Obj("Sakal", p));
		var items = Obj("Items", p);
		// shineGolden, shineSilver and shineBronze are children of the player, not of Items, while
		// the weapons sit under Items. PLAYER points back to the player object.
		Add<PlayerShopController>(items, "kilic", Off("Sword", items.transform), "devilFork", Off("Trident", items.transform),
			"asa", Off("WizardStuff", items.transform), "PLAYER", playerGO, "popalloon", Off("Popalloon", items.transform),
			"melekasa", Off("MagicWand", items.transform), "shineGolden", Off("ShineGolden", p), "shineSilver", Off("ShineSilver", p),
			"shineBronze", Off("ShineBronze", p));

		// Each stick is a Button object with a JoyStick added to that same object.
		var left = Button("Left");
		Add<JoyStick>(left.gameObject);
		var right = Button("Right");
		Add<JoyStick>(right.gameObject);

		var hud = Obj("HUD");
		// The game-over panel starts inactive, and its score, coin and cause texts are its
		// children, so they stay inactive in hierarchy until the panel is switched on.
		var gameOverPanel = Off("GameOverPanel", hud.transform);
		Add<admobControllerGame>(Obj("AdGame"));
		var gameplay = Add<GameplayController>(Obj("GameplayController"), "scoreText", Text("ScoreText", hud.transform),
			"coinText", Text("CoinText", hud.transform), "lifeText", Text("LifeText", hud.transform),
			"gameOverScoreText", Text("GameOverScore", gameOverPanel.transform), "gameOverCoinText", Text("GameOverCoins", gameOverPanel.transform),
			"pausePanel", Off("PausePanel", hud.transform), "gameOverPanel", gameOverPanel);

		// PlayerScore goes on the player object itself. The texts and the highScoreAnim object it
		// fills are children of HUD or of the game-over panel.
		var score = Add<PlayerScore>(playerGO, "coinClip", Clip("coin"), "lifeClip", Clip("life"), "clapClip", Clip("clap"),
			"scoreUI1", Text("ScoreUI1", hud.transform), "scoreUI2", Text("ScoreUI2", hud.transform), "scoreUI3", Text("ScoreUI3", hud.transform),
			"scoreUI4", Text("ScoreUI4", hud.transform), "diedbyWhat", Text("DiedByWhat", gameOverPanel.transform), "highScoreAnim", Anim("HighScoreAnim", hud.transform));
		// Its argument list also builds a second Animator on Hair and a root NextCloud object. The
		// player is passed again as player.
		Add<PlayerMoveJoystick>(playerGO, "hairAnim", Add<Animator>(hair), "hair", hair, "CameraT", t, "sacT", sac.transform,
			"NiguT", hat.transform, "PopallonT", items.transform, "JackEl", jackEl, "player", playerGO, "LadderJackImage", ladderImage,
			"LadderJackCollider", ladder, "LeftBtn", left, "RightBTn", right, "NextCloudTrasform", Obj("NextCloud").transform,
			"LadderedMidTransform", ladderMid.transform, "gumpatClip", new[] { Clip("gumpat0"), Clip("gumpat1") });
		Add<PlayerBounds>(playerGO);
		Add<Player>(playerGO);

		// CloudSpawner takes BGSpawner's spot 8 below the camera and receives every cloud, eraser
		// and pickup. Its trigger strip is added after the component, with the object found again
		// through Made.
		Add<CloudSpawner>(Obj("CloudSpawner", t, 0, -8), "clouds", clouds, "collectables", pickups);
		Box(Made["CloudSpawner"], 20, 1, true);

		var wind = Obj("Wind");
		// The pairs are gathered in a list because the set is built in three steps. WindClip is
		// given the Wind object's AudioSource, and zeminler gets the six floor clouds.
		var power = new List<object> { "playerGO", playerGO, "parasüt", parachute, "CameraT", t, "GPC", gameplay, "playerScore", score,
			"CS", camera, "LadderJackGO", ladder, "LadderJackImage", ladderImage, "LadderJackIMAGEGO", Off("LadderJackIMAGEGO"),
			"ParachuteClip", Clip("parachute"), "WindClip", Add<AudioSource>(wind), "pencils", pencils, "zeminler", floors,
			"pencilCasePointer", Off("PencilCasePointer") };
		// Twelve inactive root objects, each filling the field of the same name.
		foreach (string name in new[] { "F1", "F2", "F3", "F4", "lockedLadder", "lockedPencilCase", "lockedParachute", "lockedSlowMotion",
			"LadderBTNIMG", "PencilBTNIMG", "ParachuteBTNIMG", "slowMotionBTNIMG" })
			power.AddRange(new object[] { name, Off(name) });
		// Each power-up adds two fields. For example, SlowMotion gives SlowMotionBTN, a Button,
		// and SlowMotionFillingImage, an Image, both active root objects.
		foreach (string name in new[] { "SlowMotion", "Ladder", "PencilCase", "Parachute" })
			power.AddRange(new object[] { name + "BTN", Button(name + "BTN"), name + "FillingImage", Image(name + "FillingImage") });
		// Fourteen fixed pairs, twelve from the first loop and eight from the second make 34
		// pairs, 68 entries.
		Add<PowerUpController>(Obj("PowerUpController"), power.ToArray());
	}

	public static void HighScore()
	{
		Base();
		Add<HighScoreController>(Obj("HighScore"), "easyScoreText", Text("EasyScore"), "mediumScoreText", Text("MediumScore"),
			"hardScoreText", Text("HardScore"), "buttonClip", Clip("button"));
	}

	/// <summary>The tags of the jack shop's tiles, in the order of its AllShopItemsTransform.</summary>
	public static readonly string[] Tiles = { "AngelHat", "Horn", "WizardHat", "ThugGear", "Cloak", "Tail", "Necklace", "Armor", "Wings",
		"Cane", "Popalloon", "Sword", "Trident", "Radio", "MagicWand", "Sakal", "BronzeJack", "SilverJack", "GoldenJack", "SlowMotion",
		"Gecis", "Ladderjack", "PencilCase", "Shield", "Parachute" };

	/// <summary>
	/// Both shops: ShoppingController's offers and the jack shop (YourJackController), whose
	/// rewarded video admobController pays only while Shopping is loaded.
	/// </summary>
	public static void Shopping()
	{
		Base();
		// fields grows in stages. The first Named call also builds the check icons that the glass,
		// hair and hat controllers receive below.
		var fields = new List<object> { "coinText", Text("CoinText"), "PU1BTN", Button("PU1BTN") };
		fields.AddRange(Named(false, "glassPanel", "areUSurePanel", "extraPanel", "slowMotionPanel", "sakalPanel", "sacPanel", "sapkaPanel",
			"tutorialPanel", "checkWhite", "checkRed", "checkYellow", "checkBlue", "selectItemFirst", "checkMagicWand", "checkWhiteSac",
			"checkRedSac", "checkYellowSac", "checkBlueSac", "checkPurple", "checkPurpleSac", "checkWhiteSapka", "checkRedSapka",
			"checkYellowSapka", "checkBlueSapka", "goldenJackDone"));
		// These sixteen item objects start active, unlike the panels and checks above.
		fields.AddRange(Named(true, "Halo", "PointedHat", "ThugGear", "Horn", "WizardStuff", "PopalloonItem", "Trident", "Sword", "Cloak",
			"Tail", "Armor", "Necklace", "GoldenJack", "Radio", "Wing", "money"));
		// GO1 through GO15, all inactive.
		fields.AddRange(Named(false, Enumerable.Range(1, 15).Select(i => "GO" + i).ToArray()));
		var shop = Obj("Shopping");
		Add<ShoppingController>(shop, fields.ToArray());
		// Icons reads Made, so it works only for names already built above. The glass, hair and
		// hat controllers therefore hold the very check-icon objects ShoppingController received.
		GameObject[] Icons(params string[] names) => names.Select(n => Made[n]).ToArray();
		Add<GlassController>(shop, "checkIcons", Icons("checkWhite", "checkRed", "checkYellow", "checkBlue", "checkPurple", "checkMagicWand"),
			"Popalloon", Obj("PopalloonOffer"), "PopalloonOwned", Off("PopalloonOwned"));
		Add<HairController>(shop, "checkIcons", Icons("checkWhiteSac", "checkRedSac", "checkYellowSac", "checkBlueSac", "checkPurpleSac"));
		Add<SapkaController>(shop, "checkIcons", Icons("checkWhiteSapka", "checkRedSapka", "checkYellowSapka", "checkBlueSapka"));
		var offer = Obj("GoldenJackOffer").transform;
		// Under the offer, GoldenJackLocked starts active and the button inactive. done is the
		// same goldenJackDone object that ShoppingController holds.
		Add<GoldenJackController>(offer.gameObject, "panel", Obj("GoldenJackLocked", offer), "button", Off("GoldenJackButton", offer),
			"done", Made["goldenJackDone"], "GoldenJack", Off("GoldenJackImage", offer));
		Add<NewBehaviourScript>(Obj("RewardedAdButton"));

		// The jack shop; its hats are named apart from the shop's, which stand under the same names.
		fields = new List<object> { "ItemsScroll", Add<ScrollRect>(Obj("ItemsScroll")), "PowerupScroll", Add<ScrollRect>(Obj("PowerupScroll")),
			"coinText", Text("JackCoinText"), "PlayerColor", Add<SpriteRenderer>(Obj("JackPlayer")), "PLAYER", Made["JackPlayer"],
			"ClickSound", Clip("click"), "CashRegister", Clip("cash"), "EquipClip", Clip("equip"), "UnEquipClip", Clip("unequip"),
			"WhooshClip", Clip("whoosh") };
		foreach (string name in new[] { "Halo", "Horn", "PointedHat", "ThugGear" })
			fields.AddRange(new object[] { name, Off("Jack" + name) });
		fields.AddRange(Named(false, "sakal", "cloak", "tail", "necklace", "armor", "wings", "stuff",
			"popalloon", "sword", "trident", "radio", "magicwand", "buyButton", "equipButton", "unequipButton", "shineBronze", "shineSilver",
			"shineGolden", "AreyouSurePanel", "ExtraPanel", "LadderJackAnim", "ShieldAnim", "PencilCaseAnim", "SlowMotionAnim", "ParachuteAnim",
			"BronzeInfo", "SilverInfo", "GoldenInfo", "ExtraPanelButton", "ItemsPanel", "PowerupsPanel", "PowerUpsSelected", "ItemsSelected"));
		fields.AddRange(Named(true, "lockedBronze", "lockedSilver", "lockedGolden", "PopalloonSquare"));
		// PopalloonSquare is fetched after Named built it and gets an Animator and an Image on top
		// of the plain object.
		Add<Animator>(Made["PopalloonSquare"]);
		Add<Image>(Made["PopalloonSquare"]);
		var tiles = new Transform[Tiles.Length];
		for (int i = 0; i < Tiles.Length; i++)
		{
			// Tile i sits at x = 10 + 2i, y 1, tagged with its Tiles entry: AngelHat at x 10, and
			// Parachute, the 25th, at x 58. With a unit box this leaves a 1-unit gap between
			// tiles.
			var tile = Obj("Tile" + Tiles[i], null, 10 + 2 * i, 1, Tiles[i]);
			Add<BoxCollider>(tile);
			tiles[i] = tile.transform;
		}
		// checks and equipped each hold one inactive object per tile, in the order of Tiles, so
		// index i means the same item in all three arrays.
		fields.AddRange(new object[] { "AllShopItemsTransform", tiles,
			"checks", Tiles.Select(n => Off("Check" + n)).ToArray(), "equipped", Tiles.Select(n => Off("Equipped" + n)).ToArray() });
		Add<YourJackController>(Obj("YourJack"), fields.ToArray());
	}

	public static void Inventory()
	{
		Base();
		// Player here is an inactive root object from Named with no components of its own.
		// healtText stands as the controller's field name.
		Add<InventoryController>(Obj("Inventory"), Named(false, "WizardStuff", "PopalloonItem", "Sword", "Trident", "Cloak", "Tail", "Necklace",
			"Armor", "Halo", "PointedHat", "Horn", "ThugGear", "Player", "PoorPanelHats", "PoorPanelGlass", "PoorPanelHair", "goldenJackNotOwned",
			"Radio", "wings", "MagicWand", "GoldenJack", "usturaPanel")
			.Concat(new object[] { "powerText", Text("PowerText"), "healtText", Text("HealthText") }).ToArray());
	}

	public static void Trophy()
	{
		Base();
		// infos holds 43 objects, Info0 to Info42. The achi fields below run from achi1 to achi40,
		// because Range(1, 40) counts forty numbers from 1.
		var fields = new List<object> { "achievementNum", Text("AchievementNum"), "buttonClip", Clip("button"), "whooshClip", Clip("whoosh"),
			"infos", Enumerable.Range(0, 43).Select(i => Off("Info" + i)).ToArray() };
		fields.AddRange(Named(false, Enumerable.Range(1, 40).Select(i => "achi" + i).ToArray()));
		fields.AddRange(Named(false, "achinew1", "achinew2", "achinew3", "achinew4", "beardedBatman", "PowerUpAchi1", "PowerUpAchi2", "PowerUpAchi3",
			"PowerUpAchi4", "RevealButton", "infopanel"));
		Add<TrophyController>(Obj("Trophy"), fields.ToArray());
	}
	#endregion
}
