/*
 * Runs the character shop screen. Each frame a ray cast upward from this object picks whichever
 * tagged shop item has scrolled over it. It previews that item on the character, records the
 * item's name and price, and shows buy, equip or unequip buttons based on PlayerPrefs. The buy,
 * equip and unequip handlers then act on that remembered name, writing "Owned" keys, per-slot
 * equipped flags and the "shopCoin" balance back to PlayerPrefs. After each change, writeMyCoin
 * redraws the coin text and the owned/equipped markers from those prefs, and MakeMusicMyMan turns
 * complete three-piece outfits into MusicController modes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class YourJackController : MonoBehaviour
{

	/// <summary>
	/// Update disables both scroll rects while the confirmation panel is open, so the lists cannot
	/// move and the item under the ray stays the one being bought.
	/// </summary>
	public ScrollRect ItemsScroll, PowerupScroll;
	/// <summary>
	/// Preview pieces on the character, grouped into slots that Update shows one at a time: head is
	/// Halo, Horn, PointedHat, ThugGear and sakal; body is cloak, tail, necklace, armor and wings;
	/// hand is stuff, popalloon, sword, trident, radio and magicwand.
	/// </summary>
	public GameObject Halo, Horn, PointedHat, ThugGear, sakal, cloak, tail,
	 necklace, armor, wings, stuff, popalloon, sword, trident, radio, magicwand;

	/// <summary>
	/// Shows the shopCoin value as last refreshed by writeMyCoin.
	/// </summary>
	public Text coinText;

	/// <summary>
	/// Each Update hit branch leaves at most one of buyButton, equipButton and unequipButton
	/// active. Start hides the locked overlays once achievementNum reaches 15, 25 and 35, and
	/// Update reads their active state to decide whether a skin can be selected.
	/// </summary>
	public GameObject ItemsPanel, PowerupsPanel, PowerUpsSelected, ItemsSelected,
	 buyButton, equipButton, unequipButton,
	  lockedBronze, lockedSilver, lockedGolden;

	/// <summary>
	/// Set to black as the plain look and recoloured for the previewed or equipped skin.
	/// </summary>
	public SpriteRenderer PlayerColor;

	/// <summary>
	/// AreyouSurePanel is the purchase confirmation, and the three shine objects go with the three
	/// skin tints.
	/// </summary>
	public GameObject shineBronze, shineSilver, shineGolden, AreyouSurePanel;


	/// <summary>
	/// Once the Popalloon item is owned, its Animator is switched off and its Image darkened, both
	/// in Start and right after buying it.
	/// </summary>
	public GameObject PopalloonSquare;

	/// <summary>
	/// ExtraPanel is the rewarded-video offer that opens when coins are short. The Anim objects
	/// preview power-ups, and PLAYER is the character preview that is hidden on the power-up tab.
	/// </summary>
	public GameObject ExtraPanel, LadderJackAnim, ShieldAnim, PencilCaseAnim, SlowMotionAnim, ParachuteAnim, PLAYER;

	/// <summary>
	/// Each clip is played at the main camera through PlayClipAtPoint, and only when
	/// GamePreferences.GetMusicState() returns 1.
	/// </summary>
	public AudioClip ClickSound, CashRegister, EquipClip, UnEquipClip, WhooshClip;

	/// <summary>
	/// Unlock hints, shown by Update when a skin whose locked overlay is still active is under the
	/// ray.
	/// </summary>
	public GameObject BronzeInfo, SilverInfo, GoldenInfo;

	/// <summary>
	/// Scaler indexes this array with its own numbering, which differs from the checks numbering
	/// for some items: Sakal is slot 15 here but checks[4], while power-ups use 19, 21, 22 and 24.
	/// Scaler loops over the array's real length, so an index past the end leaves every slot at
	/// DefaultSize.
	/// </summary>
	public Transform[] AllShopItemsTransform = new Transform[22];

	/// <summary>
	/// Scale for the item under the ray, while every other slot gets DefaultSize; only x and y
	/// change, from 1.25 to 1.6.
	/// </summary>
	private Vector3 CurrentSize = new Vector3(1.6f, 1.6f, 1.25f);

	private Vector3 DefaultSize = new Vector3(1.25f, 1.25f, 1.25f);

	/// <summary>
	/// checks marks owned items and equipped marks equipped ones. The size serialized in the
	/// Inspector replaces the 22 written here; writeMyCoin reads checks[0] to checks[24] and
	/// equipped[0] to equipped[18].
	/// </summary>
	public GameObject[] checks = new GameObject[22];
	public GameObject[] equipped = new GameObject[22];

	/// <summary>
	/// Update turns this on or off every frame, depending on whether a rewarded video is loaded.
	/// </summary>
	public GameObject ExtraPanelButton;

	/// <summary>
	/// Local copy of the "shopCoin" pref, kept for display only; purchase code re-reads the pref
	/// instead of trusting this field.
	/// </summary>
	int shopCoin;
	/// <summary>
	/// Set by Update's raycast branches and read by BuyButton, EquipButton and UnequipButton. It is
	/// null until the ray first hits a priced item. Several names differ from their pref keys:
	/// Sakal uses sakal, Wings uses Wing, Cane uses WizardStuff and Popalloon uses PopalloonItem.
	/// </summary>
	string currentItemName;
	/// <summary>
	/// Set together with currentItemName. Popalloon's price is 0, so its purchase passes whenever
	/// the saved balance is not negative.
	/// </summary>
	int currentItemPrice;

	/// <summary>
	/// Runs once to set up the screen: styles an owned Popalloon, applies achievement unlocks,
	/// draws the markers and sets the audio listener.
	/// </summary>
	void Start()
	{
		if (PlayerPrefs.GetInt("PopalloonItemOwned") == 1)
		{
			PopalloonSquare.GetComponent<Animator>().enabled = false;
			PopalloonSquare.GetComponent<Image>().color = new Color32(36, 36, 36, 255);
		}

		// The thresholds add up. With achievementNum at 27, the bronze and silver overlays are
		// hidden and golden stays locked.
		if (PlayerPrefs.GetInt("achievementNum") >= 15) lockedBronze.SetActive(false);

		if (PlayerPrefs.GetInt("achievementNum") >= 25) lockedSilver.SetActive(false);

		if (PlayerPrefs.GetInt("achievementNum") >= 35) lockedGolden.SetActive(false);

		// Fills the coin text and the markers before the first Update runs.
		writeMyCoin();

		// A music state of 0 disables the main camera's AudioListener, and any other value enables
		// it.
		if (GamePreferences.GetMusicState() == 0) Camera.main.GetComponent<AudioListener>().enabled = false;
		else Camera.main.GetComponent<AudioListener>().enabled = true;

	}

	/// <summary>
	/// Starts the fade to MainMenu, then plays the click if music is on. Update also calls this for
	/// the Android back key.
	/// </summary>
	public void BackButton()
	{
		SceneFader.instance.LoadLevel("MainMenu");

		if (GamePreferences.GetMusicState() == 1)
		{
			AudioSource.PlayClipAtPoint(ClickSound, Camera.main.transform.position);
		}
	}

	/// <summary>
	/// Closes the rewarded-video offer without showing a video.
	/// </summary>
	public void ExtraBackButton()
	{
		if (GamePreferences.GetMusicState() == 1)
		{
			AudioSource.PlayClipAtPoint(ClickSound, Camera.main.transform.position);
		}

		ExtraPanel.SetActive(false);
	}

	/// <summary>
	/// Opens the rewarded-video offer. BuyButton calls this whenever the saved balance is below the
	/// price.
	/// </summary>
	public void ShowMeExtraPanel()
	{
		if (GamePreferences.GetMusicState() == 1)
		{
			AudioSource.PlayClipAtPoint(WhooshClip, Camera.main.transform.position);
		}

		ExtraPanel.SetActive(true);
	}

	/// <summary>
	/// Switches to the cosmetics tab, showing the character preview and the item list.
	/// </summary>
	public void ShowItems()
	{
		if (GamePreferences.GetMusicState() == 1)
		{
			AudioSource.PlayClipAtPoint(ClickSound, Camera.main.transform.position);
		}

		ItemsPanel.SetActive(true);
		PowerupsPanel.SetActive(false);
		PLAYER.SetActive(true);

		// Update turns these animations on while a power-up is under the ray, so they are switched
		// off here when returning to the cosmetics tab.
		LadderJackAnim.SetActive(false);
		SlowMotionAnim.SetActive(false);
		PencilCaseAnim.SetActive(false);
		ShieldAnim.SetActive(false);
		ParachuteAnim.SetActive(false);

		PowerUpsSelected.SetActive(false);
		ItemsSelected.SetActive(true);
	}

	/// <summary>
	/// Switches to the power-up tab and rebuilds the hidden character preview from the equipped
	/// flags, so the saved outfit replaces whatever item was previewed last. Update's Gecis branch
	/// runs the same rebuild.
	/// </summary>
	public void ShowPowerups()
	{
		if (GamePreferences.GetMusicState() == 1)
		{
			AudioSource.PlayClipAtPoint(ClickSound, Camera.main.transform.position);
		}

		// Pieces hidden in this block are turned back on below only if equipped. Tail, wings,
		// popalloon, sword and Halo are not hidden first, so their checks below use if/else to set
		// both states.
		PointedHat.SetActive(false);
		PLAYER.SetActive(false);

		SilverInfo.SetActive(false);
		BronzeInfo.SetActive(false);
		GoldenInfo.SetActive(false);

		ThugGear.SetActive(false);
		Horn.SetActive(false);
		sakal.SetActive(false);

		stuff.SetActive(false);

		trident.SetActive(false);
		radio.SetActive(false);
		magicwand.SetActive(false);

		cloak.SetActive(false); necklace.SetActive(false); armor.SetActive(false);

		PowerUpsSelected.SetActive(true);
		ItemsSelected.SetActive(false);

		buyButton.SetActive(false);
		equipButton.SetActive(false);
		unequipButton.SetActive(false);

		shineBronze.SetActive(false);
		shineSilver.SetActive(false);
		shineGolden.SetActive(false);

		// Black is the starting colour. Each equipped skin flag below overrides it, and if several
		// are 1, the last one checked, GoldenJack, wins.
		PlayerColor.color = Color.black;

		if (PlayerPrefs.GetInt("Cloak") == 1) cloak.SetActive(true);
		if (PlayerPrefs.GetInt("Tail") == 1) tail.SetActive(true); else tail.SetActive(false);
		if (PlayerPrefs.GetInt("Necklace") == 1) necklace.SetActive(true);
		if (PlayerPrefs.GetInt("Armor") == 1) armor.SetActive(true);
		if (PlayerPrefs.GetInt("Wing") == 1) wings.SetActive(true); else wings.SetActive(false);

		if (PlayerPrefs.GetInt("WizardStuff") == 1) stuff.SetActive(true);

		if (PlayerPrefs.GetInt("PopalloonItem") == 1) popalloon.SetActive(true); else popalloon.SetActive(false);

		if (PlayerPrefs.GetInt("Sword") == 1) sword.SetActive(true); else sword.SetActive(false);

		if (PlayerPrefs.GetInt("Trident") == 1) trident.SetActive(true);


		if (PlayerPrefs.GetInt("Radio") == 1) radio.SetActive(true);

		if (PlayerPrefs.GetInt("MagicWand") == 1) magicwand.SetActive(true);

		if (PlayerPrefs.GetInt("Horn") == 1) Horn.SetActive(true);

		if (PlayerPrefs.GetInt("Halo") == 1) Halo.SetActive(true); else Halo.SetActive(false);

		if (PlayerPrefs.GetInt("ThugGear") == 1) ThugGear.SetActive(true);

		if (PlayerPrefs.GetInt("sakal") == 1) sakal.SetActive(true);

		if (PlayerPrefs.GetInt("PointedHat") == 1) PointedHat.SetActive(true);

		// With BronzeJack set to 1, the preview takes the bronze tint and its shine is shown.
		// SilverJack and GoldenJack follow the same pattern.
		if (PlayerPrefs.GetInt("BronzeJack") == 1)
		{
			PlayerColor.color = new Color32(205, 127, 50, 255);
			shineBronze.SetActive(true);
		}

		if (PlayerPrefs.GetInt("SilverJack") == 1)
		{
			PlayerColor.color = new Color32(255, 255, 255, 255);
			shineSilver.SetActive(true);
		}

		if (PlayerPrefs.GetInt("GoldenJack") == 1)
		{
			PlayerColor.color = new Color32(255, 215, 0, 255);
			shineGolden.SetActive(true);
		}

		PowerupsPanel.SetActive(true);
		ItemsPanel.SetActive(false);
	}

	/// <summary>
	/// Hands off to admobController to play the rewarded video, then closes the offer panel.
	/// </summary>
	public void ExtraPanelSure()
	{
		admobController.instance.ShowRewardBasedVideo();
		ExtraPanel.SetActive(false);

		if (GamePreferences.GetMusicState() == 1)
		{
			AudioSource.PlayClipAtPoint(ClickSound, Camera.main.transform.position);
		}
	}

	//UI

	public void writeMyCoin()
	{
		// writeMyCoin redraws the balance and all markers from PlayerPrefs. It runs after every
		// purchase, equip and unequip, so the markers follow the saved state rather than the
		// preview.
		shopCoin = PlayerPrefs.GetInt("shopCoin");
		coinText.text = shopCoin.ToString();

		// Every equipped marker is cleared first, so only items equipped now light up. checks are
		// only ever switched on in this class, so an owned mark stays on for the rest of the
		// scene.
		for (int i = 0; i < equipped.Length; i++)
			if (equipped[i] != null) equipped[i].SetActive(false);


		// Each cosmetic pairs an ownership key (its name plus Owned) with an equipped key, and the
		// equipped marker is shown only for owned items. For example, Halo set to 1 with HaloOwned
		// at 0 shows neither mark.
		if (PlayerPrefs.GetInt("HaloOwned") == 1)
		{
			checks[0].SetActive(true);
			if (PlayerPrefs.GetInt("Halo") == 1) equipped[0].SetActive(true);
		}

		if (PlayerPrefs.GetInt("HornOwned") == 1)
		{
			checks[1].SetActive(true);
			if (PlayerPrefs.GetInt("Horn") == 1) equipped[1].SetActive(true);
		}

		if (PlayerPrefs.GetInt("PointedHatOwned") == 1)
		{
			checks[2].SetActive(true);
			if (PlayerPrefs.GetInt("PointedHat") == 1) equipped[2].SetActive(true);
		}

		if (PlayerPrefs.GetInt("ThugGearOwned") == 1)
		{
			checks[3].SetActive(true);
			if (PlayerPrefs.GetInt("ThugGear") == 1) equipped[3].SetActive(true);
		}

		if (PlayerPrefs.GetInt("sakalOwned") == 1)
		{
			checks[4].SetActive(true);
			if (PlayerPrefs.GetInt("sakal") == 1) equipped[4].SetActive(true);
		}

		if (PlayerPrefs.GetInt("WingOwned") == 1)
		{
			checks[5].SetActive(true);
			if (PlayerPrefs.GetInt("Wing") == 1) equipped[5].SetActive(true);
		}

		if (PlayerPrefs.GetInt("TailOwned") == 1)
		{
			checks[6].SetActive(true);
			if (PlayerPrefs.GetInt("Tail") == 1) equipped[6].SetActive(true);
		}

		if (PlayerPrefs.GetInt("CloakOwned") == 1)
		{
			checks[7].SetActive(true);
			if (PlayerPrefs.GetInt("Cloak") == 1) equipped[7].SetActive(true);
		}

		if (PlayerPrefs.GetInt("NecklaceOwned") == 1)
		{
			checks[8].SetActive(true);
			if (PlayerPrefs.GetInt("Necklace") == 1) equipped[8].SetActive(true);
		}

		if (PlayerPrefs.GetInt("ArmorOwned") == 1)
		{
			checks[9].SetActive(true);
			if (PlayerPrefs.GetInt("Armor") == 1) equipped[9].SetActive(true);
		}

		if (PlayerPrefs.GetInt("PopalloonItemOwned") == 1)
		{
			checks[10].SetActive(true);
			if (PlayerPrefs.GetInt("PopalloonItem") == 1) equipped[10].SetActive(true);
		}

		if (PlayerPrefs.GetInt("MagicWandOwned") == 1)
		{
			checks[11].SetActive(true);
			if (PlayerPrefs.GetInt("MagicWand") == 1) equipped[11].SetActive(true);
		}

		if (PlayerPrefs.GetInt("TridentOwned") == 1)
		{
			checks[12].SetActive(true);
			if (PlayerPrefs.GetInt("Trident") == 1) equipped[12].SetActive(true);
		}

		if (PlayerPrefs.GetInt("WizardStuffOwned") == 1)
		{
			checks[13].SetActive(true);
			if (PlayerPrefs.GetInt("WizardStuff") == 1) equipped[13].SetActive(true);
		}

		if (PlayerPrefs.GetInt("RadioOwned") == 1)
		{
			checks[14].SetActive(true);
			if (PlayerPrefs.GetInt("Radio") == 1) equipped[14].SetActive(true);
		}

		if (PlayerPrefs.GetInt("SwordOwned") == 1)
		{
			checks[15].SetActive(true);
			if (PlayerPrefs.GetInt("Sword") == 1) equipped[15].SetActive(true);
		}

		if (PlayerPrefs.GetInt("BronzeJackOwned") == 1)
		{
			checks[16].SetActive(true);
			if (PlayerPrefs.GetInt("BronzeJack") == 1) equipped[16].SetActive(true);
		}

		if (PlayerPrefs.GetInt("SilverJackOwned") == 1)
		{
			checks[17].SetActive(true);
			if (PlayerPrefs.GetInt("SilverJack") == 1) equipped[17].SetActive(true);
		}

		if (PlayerPrefs.GetInt("GoldenJackOwned") == 1)
		{
			checks[18].SetActive(true);
			if (PlayerPrefs.GetInt("GoldenJack") == 1) equipped[18].SetActive(true);
		}




		// Power-ups have no Owned key and no equipped marker. The flag itself marks a bought
		// power-up, and their check indices run from 19 to 24.
		if (PlayerPrefs.GetInt("slowMotion") == 1)
		{
			checks[19].SetActive(true);
		}

		if (PlayerPrefs.GetInt("poweredUp") == 1)
		{
			checks[20].SetActive(true);
		}

		if (PlayerPrefs.GetInt("LadderJack") == 1)
		{
			checks[21].SetActive(true);
		}

		if (PlayerPrefs.GetInt("PencilCase") == 1)
		{
			checks[22].SetActive(true);
		}

		if (PlayerPrefs.GetInt("Shield") == 1)
		{
			checks[23].SetActive(true);
		}

		if (PlayerPrefs.GetInt("Parachute") == 1)
		{
			checks[24].SetActive(true);
		}



	}

	/// <summary>
	/// Enlarges the one shop slot at CurrentItem and resets all others, so the item under the ray
	/// stands out. With CurrentItem 3, slot 3 gets 1.6 in x and y and every other slot gets 1.25.
	/// </summary>
	void Scaler(int CurrentItem)
	{
		for (int i = 0; i < AllShopItemsTransform.Length; i++)
		{
			if (i == CurrentItem)
			{
				AllShopItemsTransform[i].transform.localScale = CurrentSize;
			}
			else
			{
				AllShopItemsTransform[i].transform.localScale = DefaultSize;
			}
		}

	}

	/// <summary>
	/// Finishes a cosmetic purchase after BuyButton's balance check. It equips the item first,
	/// passing JustBought as true so the register sound replaces the equip sound, then deducts the
	/// price from the saved balance. BuyButton writes the Owned key only after this returns, so the
	/// new owned check appears through BuyButton's closing writeMyCoin.
	/// </summary>
	public void ItemBoughtDoYourThing()
	{
		EquipButton(true);

		if (GamePreferences.GetMusicState() == 1)
		{
			AudioSource.PlayClipAtPoint(CashRegister, Camera.main.transform.position);
		}

		// Example: shopCoin at 120 and a 50-coin Halo leave 70 stored. The pref is read again here
		// instead of using the shopCoin field.
		int money = PlayerPrefs.GetInt("shopCoin");
		money -= currentItemPrice;
		PlayerPrefs.SetInt("shopCoin", money);
		// Update sets the buttons again from the prefs on the next frame the item is still under
		// the ray.
		buyButton.SetActive(false);

		writeMyCoin();
	}

	/// <summary>
	/// Runs every frame: locks input while confirming, handles the back key, shows or hides the ad
	/// button and selects items by raycast. Because the selection branch runs again each frame, the
	/// buttons and preview follow the prefs soon after a handler changes them.
	/// </summary>
	void Update()
	{

		// Checked every frame, so closing the panel by any path turns scrolling back on in the
		// next frame.
		if (AreyouSurePanel.activeInHierarchy)
		{
			ItemsScroll.enabled = false;
			PowerupScroll.enabled = false;
		}
		else
		{
			ItemsScroll.enabled = true;
			PowerupScroll.enabled = true;
		}

		// Input.GetKeyDown is true only in the frame the key goes down, so holding it calls
		// BackButton once.
		if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
		{
			BackButton();
		}

		// The offer button is shown only while a rewarded video is loaded.
		if (admobController.instance.rewardBasedVideo.IsLoaded())
		{
			ExtraPanelButton.SetActive(true);
		}
		else
		{
			ExtraPanelButton.SetActive(false);
		}


		// The ray starts at this object's position and points up along world y, since Vector2.up
		// becomes (0, 1, 0), and reaches 100 units. Whichever tagged collider the scroll lists
		// have moved into that line decides the selection. Physics.Raycast only finds 3D
		// colliders, so the items need them.
		Ray ray = new Ray(transform.position, Vector2.up);
		RaycastHit raycastHit;

		// When nothing is hit, everything from the last hit stays as it was, including
		// currentItemName and the buttons.
		if (Physics.Raycast(ray, out raycastHit, 100f))
		{
			// Head slot: the previewed hat replaces the other four head pieces. The buttons are
			// set from the Owned key first and then overridden if the item is equipped. So an
			// equipped item shows only unequip, an owned one only equip, and any other only buy.
			if (raycastHit.transform.gameObject.tag == "AngelHat")
			{
				currentItemName = "Halo"; currentItemPrice = 50;
				PointedHat.SetActive(false);

				Halo.SetActive(true);

				ThugGear.SetActive(false);
				Horn.SetActive(false);
				sakal.SetActive(false);

				if (PlayerPrefs.GetInt("HaloOwned") == 1)
				{
					equipButton.SetActive(true);
					buyButton.SetActive(false);
					unequipButton.SetActive(false);
				}
				else
				{
					buyButton.SetActive(true);
					equipButton.SetActive(false);
					unequipButton.SetActive(false);
				}

				if (PlayerPrefs.GetInt("Halo") == 1)
				{
					equipButton.SetActive(false);
					buyButton.SetActive(false);
					unequipButton.SetActive(true);
				}

				Scaler(0);

			}
			else if (raycastHit.transform.gameObject.tag == "Horn")
			{
				currentItemName = "Horn"; currentItemPrice = 75;
				PointedHat.SetActive(false);

				Halo.SetActive(false);

				ThugGear.SetActive(false);
				Horn.SetActive(true);
				sakal.SetActive(false);

				if (PlayerPrefs.GetInt("HornOwned") == 1)
				{
					equipButton.SetActive(true);
					unequipButton.SetActive(false);
					buyButton.SetActive(false);
				}
				else
				{
					equipButton.SetActive(false);
					buyButton.SetActive(true);
					unequipButton.SetActive(false);
				}

				if (PlayerPrefs.GetInt("Horn") == 1)
				{
					equipButton.SetActive(false);
					buyButton.SetActive(false);
					unequipButton.SetActive(true);
				}

				Scaler(1);


			}
			else if (raycastHit.transform.gameObject.tag == "WizardHat")
			{

				currentItemName = "PointedHat"; currentItemPrice = 100;
				PointedHat.SetActive(true);

				Halo.SetActive(false);

				ThugGear.SetActive(false);
				Horn.SetActive(false);
				sakal.SetActive(false);

				if (PlayerPrefs.GetInt("PointedHatOwned") == 1)
				{
					equipButton.SetActive(true);
					buyButton.SetActive(false);
					unequipButton.SetActive(false);
				}
				else
				{
					equipButton.SetActive(false);
					buyButton.SetActive(true);
					unequipButton.SetActive(false);
				}

				if (PlayerPrefs.GetInt("PointedHat") == 1)
				{
					equipButton.SetActive(false);
					buyButton.SetActive(false);
					unequipButton.SetActive(true);
				}

				Scaler(2);

			}
			else if (raycastHit.transform.gameObject.tag == "ThugGear")
			{
				currentItemName = "ThugGear"; currentItemPrice = 100;
				PointedHat.SetActive(false);

				Halo.SetActive(false);

				ThugGear.SetActive(true);
				Horn.SetActive(false);
				sakal.SetActive(false);

				if (PlayerPrefs.GetInt("ThugGearOwned") == 1)
				{
					equipButton.SetActive(true);
					buyButton.SetActive(false);
					unequipButton.SetActive(false);
				}
				else
				{
					equipButton.SetActive(false);
					buyButton.SetActive(true);
					unequipButton.SetActive(false);
				}

				if (PlayerPrefs.GetInt("ThugGear") == 1)
				{
					equipButton.SetActive(false);
					buyButton.SetActive(false);
					unequipButton.SetActive(true);
				}

				Scaler(3);

			}
			else if (raycastHit.transform.gameObject.tag == "Sakal")
			{
				// The name here is Sakal, but the pref keys are sakalOwned and sakal.
				currentItemName = "Sakal"; currentItemPrice = 75;
				PointedHat.SetActive(false);

				Halo.SetActive(false);

				ThugGear.SetActive(false);
				Horn.SetActive(false);
				sakal.SetActive(true);

				if (PlayerPrefs.GetInt("sakalOwned") == 1)
				{
					equipButton.SetActive(true);
					buyButton.SetActive(false);
					unequipButton.SetActive(false);

				}
				else
				{
					equipButton.SetActive(false);
					buyButton.SetActive(true);
					unequipButton.SetActive(false);

				}

				if (PlayerPrefs.GetInt("sakal") == 1)
				{
					equipButton.SetActive(false);
					buyButton.SetActive(false);
					unequipButton.SetActive(true);
				}

				// Slot 15 in AllShopItemsTransform, unlike its checks[4] and equipped[4] index.
				Scaler(15);
			}
			else if (raycastHit.transform.gameObject.tag == "Cloak")
			{
				// Body slot: cloak, tail, necklace, armor and wings replace one another in the
				// preview.
				currentItemName = "Cloak"; currentItemPrice = 150;

				cloak.SetActive(true);
				tail.SetActive(false); necklace.SetActive(false); armor.SetActive(false); wings.SetActive(false);

				if (PlayerPrefs.GetInt("CloakOwned") == 1)
				{
					equipButton.SetActive(true);
					buyButton.SetActive(false);
					unequipButton.SetActive(false);

				}
				else
				{
					buyButton.SetActive(true);
					unequipButton.SetActive(false);
					equipButton.SetActive(false);
				}

				if (PlayerPrefs.GetInt("Cloak") == 1)
				{
					equipButton.SetActive(false);
					buyButton.SetActive(false);
					unequipButton.SetActive(true);
				}

				Scaler(4);
			}
			else if (raycastHit.transform.gameObject.tag == "Tail")
			{
				// Tail and the later body items set the buttons before swapping the preview
				// pieces. The order does not matter, because the two steps touch different
				// objects.
				currentItemName = "Tail"; currentItemPrice = 100;

				if (PlayerPrefs.GetInt("TailOwned") == 1)
				{
					equipButton.SetActive(true);
					buyButton.SetActive(false);
					unequipButton.SetActive(false);
				}
				else
				{
					buyButton.SetActive(true);
					equipButton.SetActive(false);
					unequipButton.SetActive(false);
				}

				cloak.SetActive(false);
				tail.SetActive(true); necklace.SetActive(false); armor.SetActive(false); wings.SetActive(false);

				if (PlayerPrefs.GetInt("Tail") == 1)
				{
					equipButton.SetActive(false);
					buyButton.SetActive(false);
					unequipButton.SetActive(true);
				}

				Scaler(5);
			}
			else if (raycastHit.transform.gameObject.tag == "Necklace")
			{
				currentItemName = "Necklace"; currentItemPrice = 125;

				if (PlayerPrefs.GetInt("NecklaceOwned") == 1)
				{
					equipButton.SetActive(true);
					buyButton.SetActive(false);
					unequipButton.SetActive(false);

				}
				else
				{
					buyButton.SetActive(true);
					equipButton.SetActive(false);
					unequipButton.SetActive(false);
				}

				cloak.SetActive(false);
				tail.SetActive(false); necklace.SetActive(true); armor.SetActive(false); wings.SetActive(false);

				if (PlayerPrefs.GetInt("Necklace") == 1)
				{
					equipButton.SetActive(false);
					buyButton.SetActive(false);
					unequipButton.SetActive(true);
				}

				Scaler(6);
			}
			else if (raycastHit.transform.gameObject.tag == "Armor")
			{
				currentItemName = "Armor"; currentItemPrice = 100;

				if (PlayerPrefs.GetInt("ArmorOwned") == 1)
				{
					equipButton.SetActive(true);
					unequipButton.SetActive(false);
					buyButton.SetActive(false);

				}
				else
				{
					buyButton.SetActive(true);
					equipButton.SetActive(false);
					unequipButton.SetActive(false);
				}

				cloak.SetActive(false);
				tail.SetActive(false); necklace.SetActive(false); armor.SetActive(true); wings.SetActive(false);

				if (PlayerPrefs.GetInt("Armor") == 1)
				{
					equipButton.SetActive(false);
					buyButton.SetActive(false);
					unequipButton.SetActive(true);
				}

				Scaler(7);
			}
			else if (raycastHit.transform.gameObject.tag == "Wings")
			{
				// The name here is Wings, but the keys are WingOwned and Wing.
				currentItemName = "Wings"; currentItemPrice = 150;

				if (PlayerPrefs.GetInt("WingOwned") == 1)
				{
					equipButton.SetActive(true);
					buyButton.SetActive(false);
					unequipButton.SetActive(false);
				}
				else
				{
					buyButton.SetActive(true);
					equipButton.SetActive(false);
					unequipButton.SetActive(false);
				}

				cloak.SetActive(false);
				tail.SetActive(false); necklace.SetActive(false); armor.SetActive(false); wings.SetActive(true);

				if (PlayerPrefs.GetInt("Wing") == 1)
				{
					equipButton.SetActive(false);
					buyButton.SetActive(false);
					unequipButton.SetActive(true);
				}

				Scaler(8);
			}
			else if (raycastHit.transform.gameObject.tag == "Cane")
			{
				// Hand slot, stored under the WizardStuff keys although the name is Cane.
				// Selecting it hides the other five hand pieces.
				currentItemName = "Cane"; currentItemPrice = 50;

				stuff.SetActive(true);

				popalloon.SetActive(false);
				sword.SetActive(false);
				trident.SetActive(false);
				radio.SetActive(false);
				magicwand.SetActive(false);

				if (PlayerPrefs.GetInt("WizardStuffOwned") == 1)
				{
					equipButton.SetActive(true);
					buyButton.SetActive(false);
					unequipButton.SetActive(false);
				}
				else
				{
					buyButton.SetActive(true);
					equipButton.SetActive(false);
					unequipButton.SetActive(false);
				}

				if (PlayerPrefs.GetInt("WizardStuff") == 1)
				{
					equipButton.SetActive(false);
					buyButton.SetActive(false);
					unequipButton.SetActive(true);
				}

				Scaler(9);

			}
			else if (raycastHit.transform.gameObject.tag == "Popalloon")
			{
				// With a price of 0, BuyButton's balance check passes for any balance of zero or
				// more.
				currentItemName = "Popalloon"; currentItemPrice = 0;

				stuff.SetActive(false);
				popalloon.SetActive(true);
				sword.SetActive(false);
				trident.SetActive(false);
				radio.SetActive(false);
				magicwand.SetActive(false);

				if (PlayerPrefs.GetInt("PopalloonItemOwned") == 1)
				{
					equipButton.SetActive(true);
					buyButton.SetActive(false);
					unequipButton.SetActive(false);
				}
				else
				{
					buyButton.SetActive(true);
					unequipButton.SetActive(false);
					equipButton.SetActive(false);
				}

				if (PlayerPrefs.GetInt("PopalloonItem") == 1)
				{
					equipButton.SetActive(false);
					buyButton.SetActive(false);
					unequipButton.SetActive(true);
				}

				Scaler(10);

			}
			else if (raycastHit.transform.gameObject.tag == "Sword")
			{
				currentItemName = "Sword"; currentItemPrice = 75;

				stuff.SetActive(false);
				popalloon.SetActive(false);
				sword.SetActive(true);
				trident.SetActive(false);
				radio.SetActive(false);
				magicwand.SetActive(false);

				if (PlayerPrefs.GetInt("SwordOwned") == 1)
				{
					equipButton.SetActive(true);
					buyButton.SetActive(false);
					unequipButton.SetActive(false);
				}
				else
				{
					buyButton.SetActive(true);
					equipButton.SetActive(false);
					unequipButton.SetActive(false);
				}

				if (PlayerPrefs.GetInt("Sword") == 1)
				{
					equipButton.SetActive(false);
					buyButton.SetActive(false);
					unequipButton.SetActive(true);
				}

				Scaler(11);
			}
			else if (raycastHit.transform.gameObject.tag == "Trident")
			{
				currentItemName = "Trident"; currentItemPrice = 75;

				stuff.SetActive(false);
				popalloon.SetActive(false);
				sword.SetActive(false);
				trident.SetActive(true);
				radio.SetActive(false);
				magicwand.SetActive(false);

				if (PlayerPrefs.GetInt("TridentOwned") == 1)
				{
					equipButton.SetActive(true);
					buyButton.SetActive(false);
					unequipButton.SetActive(false);
				}
				else
				{
					buyButton.SetActive(true);
					equipButton.SetActive(false);
					unequipButton.SetActive(false);
				}

				if (PlayerPrefs.GetInt("Trident") == 1)
				{
					equipButton.SetActive(false);
					buyButton.SetActive(false);
					unequipButton.SetActive(true);
				}

				Scaler(12);
			}
			else if (raycastHit.transform.gameObject.tag == "Radio")
			{
				currentItemName = "Radio"; currentItemPrice = 50;

				stuff.SetActive(false);
				popalloon.SetActive(false);
				sword.SetActive(false);
				trident.SetActive(false);
				radio.SetActive(true);
				magicwand.SetActive(false);

				if (PlayerPrefs.GetInt("RadioOwned") == 1)
				{
					equipButton.SetActive(true);
					buyButton.SetActive(false);
					unequipButton.SetActive(false);
				}
				else
				{
					buyButton.SetActive(true);
					equipButton.SetActive(false);
					unequipButton.SetActive(false);
				}

				if (PlayerPrefs.GetInt("Radio") == 1)
				{
					equipButton.SetActive(false);
					buyButton.SetActive(false);
					unequipButton.SetActive(true);
				}

				Scaler(13);
			}
			else if (raycastHit.transform.gameObject.tag == "MagicWand")
			{
				// Unlike the other hand items, this one also hides the three skin unlock panels.
				currentItemName = "MagicWand"; currentItemPrice = 75;

				BronzeInfo.SetActive(false);
				SilverInfo.SetActive(false);
				GoldenInfo.SetActive(false);

				stuff.SetActive(false);
				popalloon.SetActive(false);
				sword.SetActive(false);
				trident.SetActive(false);
				radio.SetActive(false);
				magicwand.SetActive(true);

				if (PlayerPrefs.GetInt("MagicWandOwned") == 1)
				{
					equipButton.SetActive(true);
					buyButton.SetActive(false);
					unequipButton.SetActive(false);
				}
				else
				{
					buyButton.SetActive(true);
					equipButton.SetActive(false);
					unequipButton.SetActive(false);
				}

				if (PlayerPrefs.GetInt("MagicWand") == 1)
				{
					equipButton.SetActive(false);
					buyButton.SetActive(false);
					unequipButton.SetActive(true);
				}

				Scaler(14);
			}
			else if (raycastHit.transform.gameObject.tag == "BronzeJack")
			{
				// The colour skins are gated by achievements. A locked overlay that is still
				// active leaves the name and price unchanged and hides the buttons, so only the
				// unlock info panel opens.
				if (!lockedBronze.activeInHierarchy)
				{
					// A skin is not a preview piece. It is a tint on PlayerColor plus one shine
					// object.
					currentItemName = "BronzeJack"; currentItemPrice = 250;

					shineBronze.SetActive(true);
					shineGolden.SetActive(false);
					shineSilver.SetActive(false);

					BronzeInfo.SetActive(false);
					SilverInfo.SetActive(false);
					GoldenInfo.SetActive(false);
					PlayerColor.color = new Color32(205, 127, 50, 255);

					if (PlayerPrefs.GetInt("BronzeJackOwned") == 1)
					{
						equipButton.SetActive(true);
						buyButton.SetActive(false);
						unequipButton.SetActive(false);
					}
					else
					{
						buyButton.SetActive(true);
						equipButton.SetActive(false);
						unequipButton.SetActive(false);
					}

					if (PlayerPrefs.GetInt("BronzeJack") == 1)
					{
						equipButton.SetActive(false);
						buyButton.SetActive(false);
						unequipButton.SetActive(true);
					}
				}
				else
				{
					BronzeInfo.SetActive(true);
					SilverInfo.SetActive(false);
					GoldenInfo.SetActive(false);
					buyButton.SetActive(false);
					equipButton.SetActive(false);
					unequipButton.SetActive(false);
				}

				// Runs whether the skin is locked or not, so a locked skin is still previewed with
				// its tint and shine.
				shineBronze.SetActive(true);
				shineGolden.SetActive(false);
				shineSilver.SetActive(false);
				PlayerColor.color = new Color32(205, 127, 50, 255);

				Scaler(16);
			}
			else if (raycastHit.transform.gameObject.tag == "SilverJack")
			{
				if (!lockedSilver.activeInHierarchy)
				{
					currentItemName = "SilverJack"; currentItemPrice = 500;

					shineSilver.SetActive(true);
					shineBronze.SetActive(false);
					GoldenInfo.SetActive(false);
					shineGolden.SetActive(false);
					PlayerColor.color = new Color32(255, 255, 255, 255);

					if (PlayerPrefs.GetInt("SilverJackOwned") == 1)
					{
						equipButton.SetActive(true);
						buyButton.SetActive(false);
						unequipButton.SetActive(false);
					}
					else
					{
						buyButton.SetActive(true);
						equipButton.SetActive(false);
						unequipButton.SetActive(false);
					}

					if (PlayerPrefs.GetInt("SilverJack") == 1)
					{
						equipButton.SetActive(false);
						buyButton.SetActive(false);
						unequipButton.SetActive(true);
					}
				}
				else
				{
					BronzeInfo.SetActive(false);
					SilverInfo.SetActive(true);
					GoldenInfo.SetActive(false);
					buyButton.SetActive(false);
					equipButton.SetActive(false);
					unequipButton.SetActive(false);
				}

				shineSilver.SetActive(true);
				shineBronze.SetActive(false);
				shineGolden.SetActive(false);
				PlayerColor.color = new Color32(255, 255, 255, 255);

				Scaler(17);
			}
			else if (raycastHit.transform.gameObject.tag == "GoldenJack")
			{
				if (!lockedGolden.activeInHierarchy)
				{
					currentItemName = "GoldenJack"; currentItemPrice = 750;

					shineGolden.SetActive(true);
					shineBronze.SetActive(false);
					shineSilver.SetActive(false);
					PlayerColor.color = new Color32(255, 215, 0, 255);

					if (PlayerPrefs.GetInt("GoldenJackOwned") == 1)
					{
						equipButton.SetActive(true);
						buyButton.SetActive(false);
						unequipButton.SetActive(false);
					}
					else
					{
						buyButton.SetActive(true);
						equipButton.SetActive(false);
						unequipButton.SetActive(false);
					}

					if (PlayerPrefs.GetInt("GoldenJack") == 1)
					{
						equipButton.SetActive(false);
						buyButton.SetActive(false);
						unequipButton.SetActive(true);
					}
				}
				else
				{
					BronzeInfo.SetActive(false);
					SilverInfo.SetActive(false);
					GoldenInfo.SetActive(true);
					buyButton.SetActive(false);
					equipButton.SetActive(false);
					unequipButton.SetActive(false);
				}

				shineGolden.SetActive(true);
				shineBronze.SetActive(false);
				shineSilver.SetActive(false);
				PlayerColor.color = new Color32(255, 215, 0, 255);

				Scaler(18);
			}
			else if (raycastHit.transform.gameObject.tag == "Gecis")
			{
				// Gecis carries no item. It resets the preview to the equipped outfit and hides
				// all buttons, the same rebuild as ShowPowerups, while currentItemName and
				// currentItemPrice keep the last item's values.
				PointedHat.SetActive(false);

				ThugGear.SetActive(false);
				Horn.SetActive(false);
				sakal.SetActive(false);

				stuff.SetActive(false);

				SilverInfo.SetActive(false);
				BronzeInfo.SetActive(false);
				GoldenInfo.SetActive(false);

				trident.SetActive(false);
				radio.SetActive(false);
				magicwand.SetActive(false);

				cloak.SetActive(false); necklace.SetActive(false); armor.SetActive(false);

				buyButton.SetActive(false);
				equipButton.SetActive(false);
				unequipButton.SetActive(false);

				shineBronze.SetActive(false);
				shineSilver.SetActive(false);
				shineGolden.SetActive(false);

				PlayerColor.color = Color.black;
				if (PlayerPrefs.GetInt("Cloak") == 1) cloak.SetActive(true);
				if (PlayerPrefs.GetInt("Tail") == 1) tail.SetActive(true); else tail.SetActive(false);
				if (PlayerPrefs.GetInt("Necklace") == 1) necklace.SetActive(true);
				if (PlayerPrefs.GetInt("Armor") == 1) armor.SetActive(true);
				if (PlayerPrefs.GetInt("Wing") == 1) wings.SetActive(true); else wings.SetActive(false);

				if (PlayerPrefs.GetInt("WizardStuff") == 1) stuff.SetActive(true);

				if (PlayerPrefs.GetInt("PopalloonItem") == 1) popalloon.SetActive(true); else popalloon.SetActive(false);

				if (PlayerPrefs.GetInt("Sword") == 1) sword.SetActive(true); else sword.SetActive(false);

				if (PlayerPrefs.GetInt("Trident") == 1) trident.SetActive(true);

				if (PlayerPrefs.GetInt("Radio") == 1) radio.SetActive(true);

				if (PlayerPrefs.GetInt("MagicWand") == 1) magicwand.SetActive(true);

				if (PlayerPrefs.GetInt("Horn") == 1) Horn.SetActive(true);

				if (PlayerPrefs.GetInt("Halo") == 1) Halo.SetActive(true); else Halo.SetActive(false);

				if (PlayerPrefs.GetInt("ThugGear") == 1) ThugGear.SetActive(true);

				if (PlayerPrefs.GetInt("sakal") == 1) sakal.SetActive(true);

				if (PlayerPrefs.GetInt("PointedHat") == 1) PointedHat.SetActive(true);

				if (PlayerPrefs.GetInt("BronzeJack") == 1)
				{
					PlayerColor.color = new Color32(205, 127, 50, 255);
					shineBronze.SetActive(true);
				}

				if (PlayerPrefs.GetInt("SilverJack") == 1)
				{
					PlayerColor.color = new Color32(255, 255, 255, 255);
					shineSilver.SetActive(true);
				}

				if (PlayerPrefs.GetInt("GoldenJack") == 1)
				{
					PlayerColor.color = new Color32(255, 215, 0, 255);
					shineGolden.SetActive(true);
				}
			}
			else if (raycastHit.transform.gameObject.tag == "SlowMotion")
			{
				// A power-up shows only a buy button until it is bought, and no button afterwards.
				// On this tab PLAYER is hidden and the matching animation plays instead.
				currentItemName = "SlowMotion"; currentItemPrice = 200;

				LadderJackAnim.SetActive(false);
				SlowMotionAnim.SetActive(true);
				PencilCaseAnim.SetActive(false);
				ShieldAnim.SetActive(false);
				ParachuteAnim.SetActive(false);

				buyButton.SetActive(true);
				equipButton.SetActive(false);
				unequipButton.SetActive(false);

				if (PlayerPrefs.GetInt("slowMotion") == 1)
				{
					buyButton.SetActive(false);
					equipButton.SetActive(false);
					unequipButton.SetActive(false);
				}

				// Index 19 here matches checks[19]. LadderJack, PencilCase and Parachute use 21,
				// 22 and 24 in both arrays.
				Scaler(19);
			}
			else if (raycastHit.transform.gameObject.tag == "Ladderjack")
			{
				currentItemName = "LadderJack"; currentItemPrice = 200;

				buyButton.SetActive(true);
				equipButton.SetActive(false);
				unequipButton.SetActive(false);

				LadderJackAnim.SetActive(true);
				SlowMotionAnim.SetActive(false);
				PencilCaseAnim.SetActive(false);
				ParachuteAnim.SetActive(false);
				ShieldAnim.SetActive(false);

				if (PlayerPrefs.GetInt("LadderJack") == 1)
				{
					buyButton.SetActive(false);
					equipButton.SetActive(false);
					unequipButton.SetActive(false);
				}

				Scaler(21);
			}
			else if (raycastHit.transform.gameObject.tag == "PencilCase")
			{
				currentItemName = "PencilCase"; currentItemPrice = 150;

				buyButton.SetActive(true);
				equipButton.SetActive(false);
				unequipButton.SetActive(false);

				LadderJackAnim.SetActive(false);
				SlowMotionAnim.SetActive(false);
				PencilCaseAnim.SetActive(true);
				ParachuteAnim.SetActive(false);
				ShieldAnim.SetActive(false);

				if (PlayerPrefs.GetInt("PencilCase") == 1)
				{
					buyButton.SetActive(false);
					equipButton.SetActive(false);
					unequipButton.SetActive(false);
				}

				Scaler(22);
			}
			else if (raycastHit.transform.gameObject.tag == "Parachute")
			{
				currentItemName = "Parachute"; currentItemPrice = 200;

				buyButton.SetActive(true);
				equipButton.SetActive(false);
				unequipButton.SetActive(false);


				LadderJackAnim.SetActive(false);
				SlowMotionAnim.SetActive(false);
				ParachuteAnim.SetActive(true);
				PencilCaseAnim.SetActive(false);
				ShieldAnim.SetActive(false);

				if (PlayerPrefs.GetInt("Parachute") == 1)
				{
					buyButton.SetActive(false);
					equipButton.SetActive(false);
					unequipButton.SetActive(false);
				}

				Scaler(24);
			}

		}
	}

	/// <summary>
	/// Opens the purchase confirmation and hides the buy button while it is up.
	/// </summary>
	public void AreyouSure()
	{
		if (GamePreferences.GetMusicState() == 1)
		{
			AudioSource.PlayClipAtPoint(WhooshClip, Camera.main.transform.position);
		}

		AreyouSurePanel.SetActive(true);
		buyButton.SetActive(false);
	}

	/// <summary>
	/// Cancels the confirmation and brings back the buy button.
	/// </summary>
	public void BackAreyouSure()
	{
		if (GamePreferences.GetMusicState() == 1)
		{
			AudioSource.PlayClipAtPoint(ClickSound, Camera.main.transform.position);
		}

		AreyouSurePanel.SetActive(false);
		buyButton.SetActive(true);
	}

	/// <summary>
	/// Confirms a purchase of currentItemName. The first chain handles cosmetics through
	/// ItemBoughtDoYourThing, the second handles power-ups with their own deduction, and a short
	/// balance opens the rewarded-video offer instead. Every path ends at the closing step, and
	/// with no item selected yet, that step is all that runs.
	/// </summary>
	public void BuyButton()
	{
		if (currentItemName == "Halo")
		{
			// The check uses >=, so a balance equal to the price is enough: 50 coins buy the
			// 50-coin Halo and leave 0.
			if (PlayerPrefs.GetInt("shopCoin") >= currentItemPrice)
			{
				ItemBoughtDoYourThing();
				PlayerPrefs.SetInt("HaloOwned", 1);
				// Each achievement call is skipped once its pref is nonzero. The check itself
				// happens inside AchievementController.
				if (PlayerPrefs.GetInt("AngelAchievement") == 0) AchievementController.instance.CheckAngel();
			}
			else
			{
				ShowMeExtraPanel();

			}
		}
		else if (currentItemName == "Horn")
		{
			if (PlayerPrefs.GetInt("shopCoin") >= currentItemPrice)
			{
				ItemBoughtDoYourThing();
				PlayerPrefs.SetInt("HornOwned", 1);
				if (PlayerPrefs.GetInt("DevilAchievement") == 0) AchievementController.instance.CheckDevil();
			}
			else
			{
				ShowMeExtraPanel();

			}
		}
		else if (currentItemName == "PointedHat")
		{
			if (PlayerPrefs.GetInt("shopCoin") >= currentItemPrice)
			{
				ItemBoughtDoYourThing();
				PlayerPrefs.SetInt("PointedHatOwned", 1);
				if (PlayerPrefs.GetInt("WizardAchievement") == 0) AchievementController.instance.CheckWizard();
			}
			else
			{
				ShowMeExtraPanel();

			}
		}
		else if (currentItemName == "ThugGear")
		{
			if (PlayerPrefs.GetInt("shopCoin") >= currentItemPrice)
			{
				ItemBoughtDoYourThing();
				PlayerPrefs.SetInt("ThugGearOwned", 1);
				if (PlayerPrefs.GetInt("NiguAchievement") == 0) AchievementController.instance.CheckNigu();
			}
			else
			{
				ShowMeExtraPanel();

			}
		}
		else if (currentItemName == "Sakal")
		{
			if (PlayerPrefs.GetInt("shopCoin") >= currentItemPrice)
			{
				ItemBoughtDoYourThing();
				PlayerPrefs.SetInt("sakalOwned", 1);
				// CheckLumberJack runs on every Sakal purchase, with no pref guard.
				AchievementController.instance.CheckLumberJack();
				if (PlayerPrefs.GetInt("knightAchievement") == 0) AchievementController.instance.CheckKnight();
			}
			else
			{
				ShowMeExtraPanel();

			}
		}
		else if (currentItemName == "Cloak")
		{
			if (PlayerPrefs.GetInt("shopCoin") >= currentItemPrice)
			{
				ItemBoughtDoYourThing();
				PlayerPrefs.SetInt("CloakOwned", 1);
				if (PlayerPrefs.GetInt("WizardAchievement") == 0) AchievementController.instance.CheckWizard();
			}
			else
			{
				ShowMeExtraPanel();

			}
		}
		else if (currentItemName == "Tail")
		{
			if (PlayerPrefs.GetInt("shopCoin") >= currentItemPrice)
			{
				ItemBoughtDoYourThing();
				PlayerPrefs.SetInt("TailOwned", 1);
				if (PlayerPrefs.GetInt("DevilAchievement") == 0) AchievementController.instance.CheckDevil();
			}
			else
			{
				ShowMeExtraPanel();

			}
		}
		else if (currentItemName == "Necklace")
		{
			if (PlayerPrefs.GetInt("shopCoin") >= currentItemPrice)
			{
				ItemBoughtDoYourThing();
				PlayerPrefs.SetInt("NecklaceOwned", 1);
				if (PlayerPrefs.GetInt("NiguAchievement") == 0) AchievementController.instance.CheckNigu();
			}
			else
			{
				ShowMeExtraPanel();

			}
		}
		else if (currentItemName == "Armor")
		{
			if (PlayerPrefs.GetInt("shopCoin") >= currentItemPrice)
			{
				ItemBoughtDoYourThing();
				PlayerPrefs.SetInt("ArmorOwned", 1);

				if (PlayerPrefs.GetInt("knightAchievement") == 0) AchievementController.instance.CheckKnight();
			}
			else
			{
				ShowMeExtraPanel();
			}
		}
		else if (currentItemName == "Wings")
		{
			if (PlayerPrefs.GetInt("shopCoin") >= currentItemPrice)
			{
				ItemBoughtDoYourThing();
				PlayerPrefs.SetInt("WingOwned", 1);
				if (PlayerPrefs.GetInt("AngelAchievement") == 0) AchievementController.instance.CheckAngel();
			}
			else
			{
				ShowMeExtraPanel();

			}
		}
		else if (currentItemName == "Cane")
		{
			if (PlayerPrefs.GetInt("shopCoin") >= currentItemPrice)
			{
				ItemBoughtDoYourThing();
				PlayerPrefs.SetInt("WizardStuffOwned", 1);
				if (PlayerPrefs.GetInt("WizardAchievement") == 0) AchievementController.instance.CheckWizard();
				
			}
			else
			{
				ShowMeExtraPanel();

			}
		}
		else if (currentItemName == "Popalloon")
		{
			if (PlayerPrefs.GetInt("shopCoin") >= currentItemPrice)
			{
				ItemBoughtDoYourThing();
				PlayerPrefs.SetInt("PopalloonItemOwned", 1);
				// Stops the square's animation right away, so the change shows without reloading
				// the scene.
				PopalloonSquare.GetComponent<Animator>().enabled = false;
				PopalloonSquare.GetComponent<Image>().color = new Color32(62, 62, 62, 255);
				AchievementController.instance.CheckPopalloon();
			}
			else
			{
				ShowMeExtraPanel();

			}
		}
		else if (currentItemName == "Sword")
		{
			if (PlayerPrefs.GetInt("shopCoin") >= currentItemPrice)
			{
				ItemBoughtDoYourThing();
				PlayerPrefs.SetInt("SwordOwned", 1);
				if (PlayerPrefs.GetInt("knightAchievement") == 0) AchievementController.instance.CheckKnight();
			}
			else
			{
				ShowMeExtraPanel();

			}
		}
		else if (currentItemName == "Trident")
		{
			if (PlayerPrefs.GetInt("shopCoin") >= currentItemPrice)
			{
				ItemBoughtDoYourThing();
				PlayerPrefs.SetInt("TridentOwned", 1);
				if (PlayerPrefs.GetInt("DevilAchievement") == 0) AchievementController.instance.CheckDevil();
			}
			else
			{
				ShowMeExtraPanel();

			}
		}
		else if (currentItemName == "Radio")
		{
			if (PlayerPrefs.GetInt("shopCoin") >= currentItemPrice)
			{
				ItemBoughtDoYourThing();
				PlayerPrefs.SetInt("RadioOwned", 1);
				if (PlayerPrefs.GetInt("NiguAchievement") == 0) AchievementController.instance.CheckNigu();
			}
			else
			{
				ShowMeExtraPanel();

			}
		}
		else if (currentItemName == "MagicWand")
		{
			if (PlayerPrefs.GetInt("shopCoin") >= currentItemPrice)
			{
				ItemBoughtDoYourThing();
				PlayerPrefs.SetInt("MagicWandOwned", 1);
				if (PlayerPrefs.GetInt("AngelAchievement") == 0) AchievementController.instance.CheckAngel();
			}
			else
			{
				ShowMeExtraPanel();

			}
		}
		else if (currentItemName == "BronzeJack")
		{
			if (PlayerPrefs.GetInt("shopCoin") >= currentItemPrice)
			{
				ItemBoughtDoYourThing();
				PlayerPrefs.SetInt("BronzeJackOwned", 1);

			}
			else
			{
				ShowMeExtraPanel();

			}
		}
		else if (currentItemName == "SilverJack")
		{
			if (PlayerPrefs.GetInt("shopCoin") >= currentItemPrice)
			{
				ItemBoughtDoYourThing();
				PlayerPrefs.SetInt("SilverJackOwned", 1);
			}
			else
			{
				ShowMeExtraPanel();

			}
		}
		else if (currentItemName == "GoldenJack")
		{
			if (PlayerPrefs.GetInt("shopCoin") >= currentItemPrice)
			{
				ItemBoughtDoYourThing();
				PlayerPrefs.SetInt("GoldenJackOwned", 1);
				AchievementController.instance.CheckGoldenJack();
			}
			else
			{
				ShowMeExtraPanel();

			}
		}


		// This is a separate if chain. Its names never match the cosmetic names, so at most one
		// branch across both chains runs.
		if (currentItemName == "SlowMotion")
		{

			if (PlayerPrefs.GetInt("shopCoin") >= currentItemPrice)
			{
				if (GamePreferences.GetMusicState() == 1)
				{
					AudioSource.PlayClipAtPoint(CashRegister, Camera.main.transform.position);
				}

				// Power-ups skip ItemBoughtDoYourThing because they have no equip state, so the
				// deduction is done here. For example, 350 coins minus 200 for SlowMotion stores
				// 150.
				int money = PlayerPrefs.GetInt("shopCoin");
				money -= currentItemPrice;
				PlayerPrefs.SetInt("shopCoin", money);

				writeMyCoin();
				// The flag is written after this writeMyCoin, so its check appears through the
				// writeMyCoin at the end of BuyButton.
				PlayerPrefs.SetInt("slowMotion", 1);

				AchievementController.instance.CheckSlowMotion();
			}
			else
			{
				ShowMeExtraPanel();
			}

		}
		else if (currentItemName == "LadderJack")
		{

			if (PlayerPrefs.GetInt("shopCoin") >= currentItemPrice)
			{
				if (GamePreferences.GetMusicState() == 1)
				{
					AudioSource.PlayClipAtPoint(CashRegister, Camera.main.transform.position);
				}

				int money = PlayerPrefs.GetInt("shopCoin");
				money -= currentItemPrice;
				PlayerPrefs.SetInt("shopCoin", money);

				writeMyCoin();

				AchievementController.instance.CheckLadderJack();
				PlayerPrefs.SetInt("LadderJack", 1);
			}
			else
			{
				ShowMeExtraPanel();
			}

		}
		else if (currentItemName == "PencilCase")
		{

			if (PlayerPrefs.GetInt("shopCoin") >= currentItemPrice)
			{
				if (GamePreferences.GetMusicState() == 1)
				{
					AudioSource.PlayClipAtPoint(CashRegister, Camera.main.transform.position);
				}

				int money = PlayerPrefs.GetInt("shopCoin");
				money -= currentItemPrice;
				PlayerPrefs.SetInt("shopCoin", money);

				writeMyCoin();

				AchievementController.instance.CheckPencilCase();
				PlayerPrefs.SetInt("PencilCase", 1);
			}
			else
			{
				ShowMeExtraPanel();
			}

		}
		else if (currentItemName == "Parachute")
		{

			if (PlayerPrefs.GetInt("shopCoin") >= currentItemPrice)
			{
				if (GamePreferences.GetMusicState() == 1)
				{
					AudioSource.PlayClipAtPoint(CashRegister, Camera.main.transform.position);
				}

				int money = PlayerPrefs.GetInt("shopCoin");
				money -= currentItemPrice;
				PlayerPrefs.SetInt("shopCoin", money);

				writeMyCoin();

				AchievementController.instance.CheckParachute();
				PlayerPrefs.SetInt("Parachute", 1);
			}
			else
			{
				ShowMeExtraPanel();
			}

		}


		// Reached on every path, including a short balance, so the confirmation closes and the
		// offer panel, if it was opened, is what remains.
		AreyouSurePanel.SetActive(false);
		writeMyCoin();
	}

	/// <summary>
	/// Equips currentItemName by writing 1 to its flag and 0 to every other flag in its slot, so a
	/// slot holds at most one item. JustBought is true when called from ItemBoughtDoYourThing,
	/// which skips the equip sound. It then recomputes the outfit music and redraws the markers;
	/// power-up names match no branch and get only those two steps.
	/// </summary>
	public void EquipButton(bool JustBought)
	{
		if (!JustBought)
		{
			if (GamePreferences.GetMusicState() == 1)
			{
				AudioSource.PlayClipAtPoint(EquipClip, Camera.main.transform.position);
			}
		}

		// Example: equipping Horn while Halo is worn sets Halo to 0, Horn to 1 and the other head
		// flags to 0, and leaves the body and hand flags as they were.
		if (currentItemName == "Halo")
		{
			PlayerPrefs.SetInt("Halo", 1);
			PlayerPrefs.SetInt("Horn", 0);
			PlayerPrefs.SetInt("PointedHat", 0);
			PlayerPrefs.SetInt("ThugGear", 0);
			PlayerPrefs.SetInt("sakal", 0);
			unequipButton.SetActive(true);
			equipButton.SetActive(false);
		}
		else if (currentItemName == "Horn")
		{
			PlayerPrefs.SetInt("Halo", 0);
			PlayerPrefs.SetInt("Horn", 1);
			PlayerPrefs.SetInt("PointedHat", 0);
			PlayerPrefs.SetInt("ThugGear", 0);
			PlayerPrefs.SetInt("sakal", 0);
			unequipButton.SetActive(true);
			equipButton.SetActive(false);
		}
		else if (currentItemName == "PointedHat")
		{
			PlayerPrefs.SetInt("Halo", 0);
			PlayerPrefs.SetInt("Horn", 0);
			PlayerPrefs.SetInt("PointedHat", 1);
			PlayerPrefs.SetInt("ThugGear", 0);
			PlayerPrefs.SetInt("sakal", 0);
			unequipButton.SetActive(true);
			equipButton.SetActive(false);
		}
		else if (currentItemName == "ThugGear")
		{
			PlayerPrefs.SetInt("Halo", 0);
			PlayerPrefs.SetInt("Horn", 0);
			PlayerPrefs.SetInt("PointedHat", 0);
			PlayerPrefs.SetInt("ThugGear", 1);
			PlayerPrefs.SetInt("sakal", 0);
			// Only ThugGear and Popalloon trigger CheckBatman when equipped. No other item calls
			// an achievement check here.
			AchievementController.instance.CheckBatman();
			unequipButton.SetActive(true);
			equipButton.SetActive(false);
		}

		else if (currentItemName == "Sakal")
		{
			PlayerPrefs.SetInt("Halo", 0);
			PlayerPrefs.SetInt("Horn", 0);
			PlayerPrefs.SetInt("PointedHat", 0);
			PlayerPrefs.SetInt("ThugGear", 0);
			PlayerPrefs.SetInt("sakal", 1);
			unequipButton.SetActive(true);
			equipButton.SetActive(false);
		}

		else if (currentItemName == "Cloak")
		{
			PlayerPrefs.SetInt("Cloak", 1);
			PlayerPrefs.SetInt("Tail", 0);
			PlayerPrefs.SetInt("Necklace", 0);
			PlayerPrefs.SetInt("Armor", 0);
			PlayerPrefs.SetInt("Wing", 0);
			unequipButton.SetActive(true);
			equipButton.SetActive(false);
		}
		else if (currentItemName == "Tail")
		{
			PlayerPrefs.SetInt("Cloak", 0);
			PlayerPrefs.SetInt("Tail", 1);
			PlayerPrefs.SetInt("Necklace", 0);
			PlayerPrefs.SetInt("Armor", 0);
			PlayerPrefs.SetInt("Wing", 0);
			unequipButton.SetActive(true);
			equipButton.SetActive(false);
		}
		else if (currentItemName == "Necklace")
		{
			PlayerPrefs.SetInt("Cloak", 0);
			PlayerPrefs.SetInt("Tail", 0);
			PlayerPrefs.SetInt("Necklace", 1);
			PlayerPrefs.SetInt("Armor", 0);
			PlayerPrefs.SetInt("Wing", 0);
			unequipButton.SetActive(true);
			equipButton.SetActive(false);
		}
		else if (currentItemName == "Armor")
		{
			PlayerPrefs.SetInt("Cloak", 0);
			PlayerPrefs.SetInt("Tail", 0);
			PlayerPrefs.SetInt("Necklace", 0);
			PlayerPrefs.SetInt("Armor", 1);
			PlayerPrefs.SetInt("Wing", 0);
			unequipButton.SetActive(true);
			equipButton.SetActive(false);
		}
		else if (currentItemName == "Wings")
		{
			PlayerPrefs.SetInt("Cloak", 0);
			PlayerPrefs.SetInt("Tail", 0);
			PlayerPrefs.SetInt("Necklace", 0);
			PlayerPrefs.SetInt("Armor", 0);
			PlayerPrefs.SetInt("Wing", 1);
			unequipButton.SetActive(true);
			equipButton.SetActive(false);
		}
		else if (currentItemName == "Cane")
		{
			PlayerPrefs.SetInt("WizardStuff", 1);
			PlayerPrefs.SetInt("PopalloonItem", 0);
			PlayerPrefs.SetInt("Sword", 0);
			PlayerPrefs.SetInt("Trident", 0);
			PlayerPrefs.SetInt("Radio", 0);
			PlayerPrefs.SetInt("MagicWand", 0);
			unequipButton.SetActive(true);
			equipButton.SetActive(false);
		}
		else if (currentItemName == "Popalloon")
		{
			PlayerPrefs.SetInt("WizardStuff", 0);
			PlayerPrefs.SetInt("PopalloonItem", 1);
			PlayerPrefs.SetInt("Sword", 0);
			PlayerPrefs.SetInt("Trident", 0);
			PlayerPrefs.SetInt("Radio", 0);
			PlayerPrefs.SetInt("MagicWand", 0);
			AchievementController.instance.CheckBatman();
			unequipButton.SetActive(true);
			equipButton.SetActive(false);
		}
		else if (currentItemName == "Sword")
		{
			PlayerPrefs.SetInt("WizardStuff", 0);
			PlayerPrefs.SetInt("PopalloonItem", 0);
			PlayerPrefs.SetInt("Sword", 1);
			PlayerPrefs.SetInt("Trident", 0);
			PlayerPrefs.SetInt("Radio", 0);
			PlayerPrefs.SetInt("MagicWand", 0);
			unequipButton.SetActive(true);
			equipButton.SetActive(false);
		}
		else if (currentItemName == "Trident")
		{
			PlayerPrefs.SetInt("WizardStuff", 0);
			PlayerPrefs.SetInt("PopalloonItem", 0);
			PlayerPrefs.SetInt("Sword", 0);
			PlayerPrefs.SetInt("Trident", 1);
			PlayerPrefs.SetInt("Radio", 0);
			PlayerPrefs.SetInt("MagicWand", 0);
			unequipButton.SetActive(true);
			equipButton.SetActive(false);
		}
		else if (currentItemName == "Radio")
		{
			PlayerPrefs.SetInt("WizardStuff", 0);
			PlayerPrefs.SetInt("PopalloonItem", 0);
			PlayerPrefs.SetInt("Sword", 0);
			PlayerPrefs.SetInt("Trident", 0);
			PlayerPrefs.SetInt("Radio", 1);
			PlayerPrefs.SetInt("MagicWand", 0);
			unequipButton.SetActive(true);
			equipButton.SetActive(false);
		}
		else if (currentItemName == "MagicWand")
		{
			PlayerPrefs.SetInt("WizardStuff", 0);
			PlayerPrefs.SetInt("PopalloonItem", 0);
			PlayerPrefs.SetInt("Sword", 0);
			PlayerPrefs.SetInt("Trident", 0);
			PlayerPrefs.SetInt("Radio", 0);
			PlayerPrefs.SetInt("MagicWand", 1);
			unequipButton.SetActive(true);
			equipButton.SetActive(false);
		}
		else if (currentItemName == "BronzeJack")
		{
			// Skins clear only one another; they do not touch the head, body or hand flags.
			PlayerPrefs.SetInt("BronzeJack", 1);
			PlayerPrefs.SetInt("SilverJack", 0);
			PlayerPrefs.SetInt("GoldenJack", 0);
			unequipButton.SetActive(true);
			equipButton.SetActive(false);
		}
		else if (currentItemName == "SilverJack")
		{
			PlayerPrefs.SetInt("BronzeJack", 0);
			PlayerPrefs.SetInt("SilverJack", 1);
			PlayerPrefs.SetInt("GoldenJack", 0);
			unequipButton.SetActive(true);
			equipButton.SetActive(false);
		}
		else if (currentItemName == "GoldenJack")
		{
			PlayerPrefs.SetInt("BronzeJack", 0);
			PlayerPrefs.SetInt("SilverJack", 0);
			PlayerPrefs.SetInt("GoldenJack", 1);
			unequipButton.SetActive(true);
			equipButton.SetActive(false);
		}


		// Runs on every equip, so completing or breaking an outfit changes the music mode at once.
		MakeMusicMyMan();
		writeMyCoin();
	}

	/// <summary>
	/// Maps the equipped flags to one MusicController mode. Each three-piece outfit (one head, one
	/// body and one hand item) sets its own flag and clears the other four, and any other
	/// combination clears all five. Outfits are tested in order, and since EquipButton keeps one
	/// head flag set, at most one matches through this class's changes. It then restarts the music
	/// if music is on and asks ThemeController to check again.
	/// </summary>
	void MakeMusicMyMan()
	{
		// Devil outfit: Horn, Tail and Trident. Horn and Tail with Sword in hand fail this test,
		// match no other set, and clear every mode.
		if (PlayerPrefs.GetInt("Horn") == 1 && PlayerPrefs.GetInt("Tail") == 1 &&
		PlayerPrefs.GetInt("Trident") == 1)
		{
			MusicController.instance.devilled = true;
			MusicController.instance.angelled = false;
			MusicController.instance.wizarded = false;
			MusicController.instance.thugged = false;
			MusicController.instance.caved = false;
		}
		else if (PlayerPrefs.GetInt("Halo") == 1 && PlayerPrefs.GetInt("Wing") == 1 &&
		PlayerPrefs.GetInt("MagicWand") == 1)
		{
			MusicController.instance.devilled = false;
			MusicController.instance.angelled = true;
			MusicController.instance.wizarded = false;
			MusicController.instance.thugged = false;
			MusicController.instance.caved = false;
		}
		else if (PlayerPrefs.GetInt("PointedHat") == 1 && PlayerPrefs.GetInt("Cloak") == 1 &&
		PlayerPrefs.GetInt("WizardStuff") == 1)
		{
			MusicController.instance.devilled = false;
			MusicController.instance.angelled = false;
			MusicController.instance.wizarded = true;
			MusicController.instance.thugged = false;
			MusicController.instance.caved = false;
		}
		else if (PlayerPrefs.GetInt("sakal") == 1 && PlayerPrefs.GetInt("Armor") == 1 && PlayerPrefs.GetInt("Sword") == 1)
		{
			MusicController.instance.devilled = false;
			MusicController.instance.angelled = false;
			MusicController.instance.wizarded = false;
			MusicController.instance.thugged = false;
			MusicController.instance.caved = true;
		}
		else if (PlayerPrefs.GetInt("ThugGear") == 1 && PlayerPrefs.GetInt("Necklace") == 1 &&
		PlayerPrefs.GetInt("Radio") == 1)
		{
			MusicController.instance.devilled = false;
			MusicController.instance.angelled = false;
			MusicController.instance.wizarded = false;
			MusicController.instance.thugged = true;
			MusicController.instance.caved = false;
		}
		else
		{
			MusicController.instance.devilled = false;
			MusicController.instance.angelled = false;
			MusicController.instance.wizarded = false;
			MusicController.instance.thugged = false;
			MusicController.instance.caved = false;
		}

		// PlayMusic(true) is called whether or not the mode changed.
		if (GamePreferences.GetMusicState() == 1)
		{
			MusicController.instance.PlayMusic(true);
		}

		// The theme is checked again even when music is off.
		ThemeController.instance.CheckThemeStatus();

	}

	/// <summary>
	/// Clears only the flag for currentItemName, leaving the slot empty rather than falling back to
	/// another item, then recomputes the music and markers. It does not set the buttons. Update
	/// does that on the next frame the item is under the ray, and it shows equip because the Owned
	/// key is unchanged.
	/// </summary>
	public void UnequipButton()
	{
		if (GamePreferences.GetMusicState() == 1)
		{
			AudioSource.PlayClipAtPoint(UnEquipClip, Camera.main.transform.position);
		}

		// These are independent ifs, not else-if. The names are distinct, so at most one matches,
		// and a power-up name or null matches none.
		if (currentItemName == "Halo")
		{
			PlayerPrefs.SetInt("Halo", 0);
		}

		if (currentItemName == "Horn")
		{
			PlayerPrefs.SetInt("Horn", 0);
		}
		if (currentItemName == "PointedHat")
		{
			PlayerPrefs.SetInt("PointedHat", 0);
		}

		if (currentItemName == "ThugGear")
		{
			PlayerPrefs.SetInt("ThugGear", 0);
		}

		if (currentItemName == "Sakal")
		{
			PlayerPrefs.SetInt("sakal", 0);
		}


		if (currentItemName == "Cloak")
		{
			PlayerPrefs.SetInt("Cloak", 0);
		}

		if (currentItemName == "Tail")
		{
			PlayerPrefs.SetInt("Tail", 0);
		}
		if (currentItemName == "Necklace")
		{
			PlayerPrefs.SetInt("Necklace", 0);
		}
		if (currentItemName == "Armor")
		{
			PlayerPrefs.SetInt("Armor", 0);
		}
		// As in the Update branches, the name Wings maps to the Wing key, and below Cane maps to
		// WizardStuff and Popalloon to PopalloonItem.
		if (currentItemName == "Wings")
		{
			PlayerPrefs.SetInt("Wing", 0);
		}

		if (currentItemName == "Cane")
		{
			PlayerPrefs.SetInt("WizardStuff", 0);
		}
		if (currentItemName == "Popalloon")
		{
			PlayerPrefs.SetInt("PopalloonItem", 0);
		}
		if (currentItemName == "Sword")
		{
			PlayerPrefs.SetInt("Sword", 0);
		}
		if (currentItemName == "Trident")
		{
			PlayerPrefs.SetInt("Trident", 0);
		}
		if (currentItemName == "Radio")
		{
			PlayerPrefs.SetInt("Radio", 0);
		}
		if (currentItemName == "MagicWand")
		{
			PlayerPrefs.SetInt("MagicWand", 0);
		}

		if (currentItemName == "BronzeJack")
		{
			PlayerPrefs.SetInt("BronzeJack", 0);
		}
		if (currentItemName == "SilverJack")
		{
			PlayerPrefs.SetInt("SilverJack", 0);
		}
		if (currentItemName == "GoldenJack")
		{
			PlayerPrefs.SetInt("GoldenJack", 0);
		}

		MakeMusicMyMan();
		writeMyCoin();
	}
}
