using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Scenes;

/// <summary>
/// A fresh launch for each test: the stand-in's world is cleared and the game's statics are set
/// back to their defaults, as a new process would have them. Adds the scenes the example does not
/// play, built from the same helpers.
/// </summary>
public abstract class GameTest
{
	protected GameTest()
	{
		Host.Reset();
		foreach (var type in typeof(GameManager).Assembly.GetTypes())
			foreach (var f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
		UnityEngine.Random.InitState(3);
		Made.Clear();
		Scenes.Register();
		Host.Register("HighScore", HighScore);
		Host.Register("Options", Options);
		Host.Register("Shopping", Shopping);
		Host.Register("YourJack", YourJack);
		Host.Register("Inventory", Inventory);
		Host.Register("Trophy", Trophy);
	}

	protected static T Get<T>(string name) where T : class => Made[name].GetComponent<T>();
	protected static string TextOf(string name) => Get<Text>(name).text;
	protected static bool On(string name) => Made[name].activeInHierarchy;
	protected static int Pref(string key) => PlayerPrefs.GetInt(key);
	/// <summary>The kept objects' parts; Made holds the later copies, which destroyed themselves.</summary>
	protected static string Banner => Host.Get<Text>(AchievementController.instance, "acName").text;
	protected static GameObject FadePanel => Host.Get<GameObject>(SceneFader.instance, "fadePanel");

	protected static void Until(Func<bool> done, float seconds = 30)
	{
		for (int i = 0; i < seconds * 50 && !done(); i++) Host.Frame();
		Assert.True(done(), "condition not reached in " + seconds + " s");
	}

	/// <summary>Loads a scene and runs the frame that builds, wakes and starts it.</summary>
	protected static void Load(string scene)
	{
		SceneManager.LoadScene(scene);
		Host.Frame();
	}

	/// <summary>Splash, then the main menu, as a player launches the game.</summary>
	protected static MainMenuController Launch()
	{
		Load("Splash");
		Until(() => Application.loadedLevelName == "MainMenu");
		return Get<MainMenuController>("MainMenu");
	}

	/// <summary>Presses Start twice (tutorial, then the run) and waits for Gameplay to start.</summary>
	protected static PlayerScore StartRun()
	{
		var menu = Launch();
		menu.StartGame();
		menu.StartGame();
		Until(() => Application.loadedLevelName == "Gameplay");
		Host.Frame();
		return Get<PlayerScore>("Player");
	}

	/// <summary>Moves a scene object onto the player, so their boxes meet on the next step.</summary>
	protected static void Touch(string name)
	{
		Made[name].SetActive(true);
		Made[name].transform.position = Made["Player"].transform.position;
		Host.Frame();
	}

	static object[] Named(bool active, params string[] names) =>
		names.SelectMany(n => new object[] { n, Obj(n, active: active) }).ToArray();

	static void Base()
	{
		CameraObject();
		Persistent();
	}

	protected static void HighScore()
	{
		Base();
		Add<HighScoreController>(Obj("HighScore"), "easyScoreText", Text("EasyScore"), "mediumScoreText", Text("MediumScore"),
			"hardScoreText", Text("HardScore"), "buttonClip", Clip("button"));
	}

	protected static void Options()
	{
		Base();
		Add<OptionsController>(Obj("Options"), Named(false, "easySign", "mediumSign", "hardSign", "areUSurePanel", "gameresettedText",
			"EasydifPanel", "HarddifPanel").Concat(new object[] { "buttonClip", Clip("button"), "WhooshClip", Clip("whoosh") }).ToArray());
	}

	protected static void Shopping()
	{
		Base();
		var fields = new List<object> { "coinText", Text("CoinText"), "PU1BTN", Button("PU1BTN") };
		fields.AddRange(Named(false, "glassPanel", "areUSurePanel", "extraPanel", "slowMotionPanel", "sakalPanel", "sacPanel", "sapkaPanel",
			"tutorialPanel", "checkWhite", "checkRed", "checkYellow", "checkBlue", "selectItemFirst", "checkMagicWand", "checkWhiteSac",
			"checkRedSac", "checkYellowSac", "checkBlueSac", "checkPurple", "checkPurpleSac", "checkWhiteSapka", "checkRedSapka",
			"checkYellowSapka", "checkBlueSapka", "goldenJackDone"));
		fields.AddRange(Named(true, "Halo", "PointedHat", "ThugGear", "Horn", "WizardStuff", "PopalloonItem", "Trident", "Sword", "Cloak",
			"Tail", "Armor", "Necklace", "GoldenJack", "Radio", "Wing", "money"));
		fields.AddRange(Named(false, Enumerable.Range(1, 15).Select(i => "GO" + i).ToArray()));
		var shop = Obj("Shopping");
		Add<ShoppingController>(shop, fields.ToArray());
		GameObject[] Icons(params string[] names) => names.Select(n => Made[n]).ToArray();
		Add<GlassController>(shop, "checkIcons", Icons("checkWhite", "checkRed", "checkYellow", "checkBlue", "checkPurple", "checkMagicWand"),
			"Popalloon", Obj("PopalloonOffer"), "PopalloonOwned", Off("PopalloonOwned"));
		Add<HairController>(shop, "checkIcons", Icons("checkWhiteSac", "checkRedSac", "checkYellowSac", "checkBlueSac", "checkPurpleSac"));
		Add<SapkaController>(shop, "checkIcons", Icons("checkWhiteSapka", "checkRedSapka", "checkYellowSapka", "checkBlueSapka"));
		var offer = Obj("GoldenJackOffer").transform;
		Add<GoldenJackController>(offer.gameObject, "panel", Obj("GoldenJackLocked", offer), "button", Off("GoldenJackButton", offer),
			"done", Made["goldenJackDone"], "GoldenJack", Off("GoldenJackImage", offer));
		Add<NewBehaviourScript>(Obj("RewardedAdButton"));
	}

	/// <summary>The tags of the jack shop's tiles, in the order of its AllShopItemsTransform.</summary>
	public static readonly string[] Tiles = { "AngelHat", "Horn", "WizardHat", "ThugGear", "Cloak", "Tail", "Necklace", "Armor", "Wings",
		"Cane", "Popalloon", "Sword", "Trident", "Radio", "MagicWand", "Sakal", "BronzeJack", "SilverJack", "GoldenJack", "SlowMotion",
		"Gecis", "Ladderjack", "PencilCase", "Shield", "Parachute" };

	protected static void YourJack()
	{
		Base();
		var fields = new List<object> { "ItemsScroll", Add<ScrollRect>(Obj("ItemsScroll")), "PowerupScroll", Add<ScrollRect>(Obj("PowerupScroll")),
			"coinText", Text("JackCoinText"), "PlayerColor", Add<SpriteRenderer>(Obj("JackPlayer")), "PLAYER", Made["JackPlayer"],
			"ClickSound", Clip("click"), "CashRegister", Clip("cash"), "EquipClip", Clip("equip"), "UnEquipClip", Clip("unequip"),
			"WhooshClip", Clip("whoosh") };
		fields.AddRange(Named(false, "Halo", "Horn", "PointedHat", "ThugGear", "sakal", "cloak", "tail", "necklace", "armor", "wings", "stuff",
			"popalloon", "sword", "trident", "radio", "magicwand", "buyButton", "equipButton", "unequipButton", "shineBronze", "shineSilver",
			"shineGolden", "AreyouSurePanel", "ExtraPanel", "LadderJackAnim", "ShieldAnim", "PencilCaseAnim", "SlowMotionAnim", "ParachuteAnim",
			"BronzeInfo", "SilverInfo", "GoldenInfo", "ExtraPanelButton", "ItemsPanel", "PowerupsPanel", "PowerUpsSelected", "ItemsSelected"));
		fields.AddRange(Named(true, "lockedBronze", "lockedSilver", "lockedGolden", "PopalloonSquare"));
		Add<Animator>(Made["PopalloonSquare"]);
		Add<Image>(Made["PopalloonSquare"]);
		var tiles = new Transform[Tiles.Length];
		for (int i = 0; i < Tiles.Length; i++)
		{
			var tile = Obj("Tile" + Tiles[i], null, 10 + 2 * i, 1, Tiles[i]);
			Add<BoxCollider>(tile);
			tiles[i] = tile.transform;
		}
		fields.AddRange(new object[] { "AllShopItemsTransform", tiles,
			"checks", Tiles.Select(n => Off("Check" + n)).ToArray(), "equipped", Tiles.Select(n => Off("Equipped" + n)).ToArray() });
		Add<YourJackController>(Obj("YourJack"), fields.ToArray());
	}

	protected static void Inventory()
	{
		Base();
		Add<InventoryController>(Obj("Inventory"), Named(false, "WizardStuff", "PopalloonItem", "Sword", "Trident", "Cloak", "Tail", "Necklace",
			"Armor", "Halo", "PointedHat", "Horn", "ThugGear", "Player", "PoorPanelHats", "PoorPanelGlass", "PoorPanelHair", "goldenJackNotOwned",
			"Radio", "wings", "MagicWand", "GoldenJack", "usturaPanel")
			.Concat(new object[] { "powerText", Text("PowerText"), "healtText", Text("HealthText") }).ToArray());
	}

	protected static void Trophy()
	{
		Base();
		var fields = new List<object> { "achievementNum", Text("AchievementNum"), "buttonClip", Clip("button"), "whooshClip", Clip("whoosh"),
			"infos", Enumerable.Range(0, 43).Select(i => Off("Info" + i)).ToArray() };
		fields.AddRange(Named(false, Enumerable.Range(1, 40).Select(i => "achi" + i).ToArray()));
		fields.AddRange(Named(false, "achinew1", "achinew2", "achinew3", "beardedBatman", "PowerUpAchi1", "PowerUpAchi2", "PowerUpAchi3",
			"PowerUpAchi4", "RevealButton", "infopanel"));
		Add<TrophyController>(Obj("Trophy"), fields.ToArray());
	}
}
