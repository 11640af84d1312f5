/*
 * Drives the shop, Jack shop and inventory scenes through their controllers' public handlers, then
 * checks the resulting PlayerPrefs values, panel visibility and on-screen text. Each case calls
 * Launch, seeds prefs before Load so the scene starts with them, and then calls handlers in the
 * order a player would. Host.Frame advances one update wherever a handler's effect lands a frame
 * later. Until waits for a controller to be destroyed when its scene reloads.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scenes;

public class ShopTests : GameTest
{
	/// <summary>
	/// Reads the private GameObject field named by field from owner through Host.Get; here it
	/// fetches the rewarded panel held by admobController.
	/// </summary>
	static GameObject Kept(object owner, string field) => Host.Get<GameObject>(owner, field);

	[Fact]
	public void Job12_Shop_BuysWithCoinsAndARewardedVideoAddsFifty()
	{
		Launch();
		PlayerPrefs.SetInt("shopCoin", 450);
		Load("Shopping");
		var shop = Get<ShoppingController>("Shopping");
		Assert.True(On("tutorialPanel"));
		shop.EnterShop();
		Assert.False(On("tutorialPanel"));
		Assert.Equal(1, Pref("FirstTimeShop"));
		Assert.Equal("450", TextOf("CoinText"));

		// Sakal costs 400, so 450 coins drop to 50. That leaves too little for the Trident, and
		// glassSure then opens extraPanel instead of buying.
		shop.sakalButton();
		shop.sakalSure();
		Assert.Equal((1, 50, "50"), (Pref("sakal"), Pref("shopCoin"), TextOf("CoinText")));
		Assert.Equal("Lumber Jack", Banner);
		Assert.False(On("sakalPanel"));

		Get<GlassController>("Shopping").Trident();
		shop.glassButton();
		Assert.True(On("glassPanel"));
		shop.glassSure();
		Assert.True(On("extraPanel") && !On("glassPanel"));
		Assert.Equal((0, 50), (Pref("TridentOwned"), Pref("shopCoin")));

		// The video reward lands after one frame (50 + 50 = 100), and rewardedPanel stays open
		// until Claim hides it.
		shop.ExtraPannelSure();
		Host.Frame();
		Assert.Equal(100, Pref("shopCoin"));
		Assert.True(Kept(admobController.instance, "rewardedPanel").activeSelf);
		admobController.instance.Claim();
		Assert.False(Kept(admobController.instance, "rewardedPanel").activeSelf);
		// !shop is Unity's destroyed-object check, so this waits for the reload. FirstTimeShop
		// being 1 keeps tutorialPanel off in the new scene.
		Until(() => !shop);
		Host.Frame();
		Assert.Equal("100", TextOf("CoinText"));
		Assert.False(On("tutorialPanel"));
	}

	[Fact]
	public void Shop_EachItemCostsItsPriceAndShowsAsOwned()
	{
		Launch();
		PlayerPrefs.SetInt("shopCoin", 2400);
		Load("Shopping");
		var shop = Get<ShoppingController>("Shopping");
		// A buy button pressed with nothing selected only shows selectItemFirst.
		shop.sacButton();
		Assert.True(On("selectItemFirst"));

		// Coins traced from 2400: Horn 500 leaves 1900, Cloak 1000 leaves 900, Trident 300 leaves
		// 600, Sure5Health 500 leaves 100, and the first SureSlowMotion (100) leaves 0.
		Get<SapkaController>("Shopping").Horn();
		shop.sapkaSure();
		Assert.Equal((1, 1900), (Pref("HornOwned"), Pref("shopCoin")));
		Assert.True(!On("Horn") && On("GO8"));
		Get<HairController>("Shopping").Cloak();
		shop.sacSure();
		Assert.Equal((1, 900), (Pref("CloakOwned"), Pref("shopCoin")));
		Assert.True(!On("Cloak") && On("GO1"));
		Get<GlassController>("Shopping").Trident();
		shop.glassSure();
		Assert.Equal((1, 600), (Pref("TridentOwned"), Pref("shopCoin")));
		Assert.True(!On("Trident") && On("GO11"));
		// Selecting an item only marks it with checkRed; nothing is bought.
		Get<GlassController>("Shopping").Sword();
		Assert.True(On("checkRed") && !On("checkBlue") && Pref("SwordOwned") == 0);
		shop.Sure5Health();
		Assert.Equal((1, 100), (Pref("poweredUp"), Pref("shopCoin")));
		Assert.False(Get<Button>("PU1BTN").interactable);
		shop.SureSlowMotion();
		// The second call finds 0 coins, so slowMotion stays 1 and extraPanel opens.
		shop.SureSlowMotion();
		Assert.Equal((1, 0), (Pref("slowMotion"), Pref("shopCoin")));
		Assert.True(On("extraPanel"));
		Assert.Equal("0", TextOf("CoinText"));
	}

	[Fact]
	public void Shop_GoldenJackUnlocksAtThreeAchievementsAndIsGranted()
	{
		Launch();
		// Three achievements are enough to unlock the Golden Jack, which goldenJack grants.
		PlayerPrefs.SetInt("achievementNum", 3);
		Load("Shopping");
		Assert.True(On("GoldenJackButton") && On("GoldenJackImage") && !On("GoldenJackLocked"));
		Get<ShoppingController>("Shopping").goldenJack();
		Assert.Equal(1, Pref("GoldenJackOwned"));
		Assert.Equal("AND THE OSCAR GOES TO...", Banner);
		Assert.True(!On("GoldenJack") && On("goldenJackDone"));

		// After reloading, the scene shows the granted state read back from GoldenJackOwned.
		Load("Shopping");
		Assert.True(!On("GoldenJackOffer") && !On("GoldenJack") && On("goldenJackDone"));
	}

	[Fact]
	public void Job19_NewBehaviourScript_ShowRewardedAdPaysThroughAdmobController()
	{
		Launch();
		Load("Shopping");
		// One rewarded ad adds 50 coins, visible after a frame.
		Get<NewBehaviourScript>("RewardedAdButton").ShowRewardedAd();
		Host.Frame();
		Assert.Equal(50, Pref("shopCoin"));
		Assert.True(Kept(admobController.instance, "rewardedPanel").activeSelf);
	}

	/// <summary>
	/// Moves the tile whose Tiles entry equals tag to x = 0 and every other tile to x = 10 + 2 * i
	/// (10, 12, 14, …), so no other tile shares the origin. It then runs one frame. A tag matching
	/// no entry moves every tile away.
	/// </summary>
	static void Hover(string tag)
	{
		for (int i = 0; i < Tiles.Length; i++)
			Made["Tile" + Tiles[i]].transform.position = new Vector3(Tiles[i] == tag ? 0 : 10 + 2 * i, 1, 0);
		Host.Frame();
	}

	static YourJackController JackShop(int coins, int achievements = 0)
	{
		Launch();
		PlayerPrefs.SetInt("shopCoin", coins);
		PlayerPrefs.SetInt("achievementNum", achievements);
		Load("Shopping");
		return Get<YourJackController>("YourJack");
	}

	[Fact]
	public void Job13_JackShop_PreviewsBuysEquipsAndOffersAVideoWhenShort()
	{
		var jack = JackShop(100);
		// Hovering previews the Horn on Jack and scales its tile to 1.6. AreyouSure disables
		// ItemsScroll a frame later.
		Hover("Horn");
		Assert.True(On("buyButton") && On("JackHorn") && !On("JackHalo"));
		Assert.Equal(1.6f, Made["TileHorn"].transform.localScale.x);
		jack.AreyouSure();
		Host.Frame();
		Assert.False(Get<ScrollRect>("ItemsScroll").enabled);
		// The Horn costs 75 (100 to 25), and buying also equips it.
		jack.BuyButton();
		Assert.Equal((1, 1, 25, "25"), (Pref("HornOwned"), Pref("Horn"), Pref("shopCoin"), TextOf("JackCoinText")));
		Assert.True(On("unequipButton") && On("CheckHorn") && On("EquippedHorn") && !On("AreyouSurePanel"));

		Hover("Cloak");
		// With 25 coins the Cloak is unaffordable, so ExtraPanel opens. Its reward brings the
		// coins to 75 after a frame.
		jack.BuyButton();
		Assert.True(On("ExtraPanel"));
		Assert.Equal((0, 25), (Pref("CloakOwned"), Pref("shopCoin")));
		jack.ExtraPanelSure();
		Host.Frame();
		Assert.Equal(75, Pref("shopCoin"));
	}

	[Fact]
	public void JackShop_SkinsUnlockByAchievementCountAndLockedOnesOnlyInform()
	{
		// Twenty-five achievements unlock Bronze and Silver but leave Golden locked.
		var jack = JackShop(1000, 25);
		Assert.False(On("lockedBronze") || On("lockedSilver"));
		Assert.True(On("lockedGolden"));
		Hover("SilverJack");
		// Hovering a locked skin shows GoldenInfo with no buyButton and tints JackPlayer gold.
		Hover("GoldenJack");
		Assert.True(On("GoldenInfo") && !On("buyButton"));
		Assert.Equal(new Color32(255, 215, 0, 255), (Color32)Get<SpriteRenderer>("JackPlayer").color);
		Hover("SilverJack");
		// Silver costs 500 (1000 to 500) and is equipped on purchase, while GoldenJackOwned stays
		// 0.
		jack.BuyButton();
		Assert.Equal((1, 0, 500), (Pref("SilverJackOwned"), Pref("GoldenJackOwned"), Pref("shopCoin")));
		Assert.Equal(1, Pref("SilverJack"));
	}

	[Fact]
	public void JackShop_PowerUpsAreBoughtOnce()
	{
		var jack = JackShop(300);
		Hover("Ladderjack");
		Assert.True(On("buyButton") && On("LadderJackAnim"));
		// Ladderjack costs 200 (300 to 100). Once it is owned, hovering it again shows
		// CheckLadderjack and no buy or equip button.
		jack.BuyButton();
		Assert.Equal((1, 100), (Pref("LadderJack"), Pref("shopCoin")));
		Assert.Equal("Sirens On", Banner);
		Hover("Ladderjack");
		Assert.False(On("buyButton") || On("equipButton"));
		Assert.True(On("CheckLadderjack"));
	}

	[Fact]
	public void JackShop_EquipKeepsOnePiecePerGroupAndAFullSetSwitchesMusicAndTheme()
	{
		var jack = JackShop(0);
		// Ownership is written straight to prefs, so every equip here costs nothing.
		foreach (string item in new[] { "Horn", "Tail", "Trident", "Halo" }) PlayerPrefs.SetInt(item + "Owned", 1);
		var music = Host.Get<AudioSource>(MusicController.instance, "audioSource");
		var devilTheme = Host.Get<GameObject>(ThemeController.instance, "DevilTheme");
		foreach (string tile in new[] { "Horn", "Tail", "Trident" })
		{
			Hover(tile);
			Assert.True(On("equipButton"));
			// Horn, Tail and Trident together form the set that turns devilled on, shows
			// DevilTheme and plays the "devil" clip.
			jack.EquipButton(false);
		}
		Assert.True(MusicController.instance.devilled && devilTheme.activeSelf);
		Assert.Equal("devil", music.clip.name);

		// AngelHat equips Halo and clears Horn, which breaks the set so music and theme revert.
		// Unequipping clears Halo but keeps HaloOwned.
		Hover("AngelHat");
		jack.EquipButton(false);
		Assert.Equal((1, 0), (Pref("Halo"), Pref("Horn")));
		Assert.False(MusicController.instance.devilled || devilTheme.activeSelf);
		jack.UnequipButton();
		Assert.Equal((0, 1), (Pref("Halo"), Pref("HaloOwned")));
	}

	[Fact]
	public void Job14_Inventory_ShowsOwnedPiecesAndEquipsOnePerGroup()
	{
		Launch();
		// The owned flags decide which pieces and which PoorPanel placeholders appear. slowMotion
		// 3 shows as "3" and poweredUp as a check mark.
		foreach (string key in new[] { "HaloOwned", "HornOwned", "SwordOwned", "GoldenJackOwned", "poweredUp" }) PlayerPrefs.SetInt(key, 1);
		PlayerPrefs.SetInt("slowMotion", 3);
		Load("Inventory");
		Assert.True(On("Halo") && On("Horn") && On("Sword") && On("GoldenJack") && On("PoorPanelHair"));
		Assert.False(On("Cloak") || On("PoorPanelHats") || On("PoorPanelGlass") || On("goldenJackNotOwned"));
		Assert.Equal(("3", "√"), (TextOf("PowerText"), TextOf("HealthText")));

		var inventory = Get<InventoryController>("Inventory");
		// Horn replaces Halo in its group, so Halo ends at 0 while each other group keeps one
		// piece.
		inventory.HaloButton();
		inventory.HornButton();
		inventory.SwordButton();
		inventory.CloakButton();
		inventory.goldenJack();
		Assert.Equal((0, 1, 1, 1, 1), (Pref("Halo"), Pref("Horn"), Pref("Sword"), Pref("Cloak"), Pref("GoldenJack")));
		// The scene reloads after these calls, so a fresh controller is fetched before resetJack
		// clears every equipped piece.
		Until(() => !inventory);
		inventory = Get<InventoryController>("Inventory");
		inventory.resetJack();
		Assert.Equal(0, new[] { "Horn", "Sword", "Cloak", "GoldenJack" }.Sum(Pref));

		PlayerPrefs.SetInt("sakal", 1);
		// usutra opens usturaPanel. usturaSure then removes the sakal and closes the panel.
		inventory.usutra();
		Assert.True(On("usturaPanel"));
		inventory.usturaSure();
		Assert.Equal(0, Pref("sakal"));
		Assert.False(On("usturaPanel"));
	}
}
