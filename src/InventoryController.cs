/*
 * Builds the inventory screen from saved PlayerPrefs flags and lets the player equip items. On
 * Start, ShowMyItems reads the per-item "Owned" keys. It switches on each owned item's object and
 * shows a placeholder panel for any slot group with nothing owned, along with the saved power-up
 * values. Each equip button writes the plain item keys so that one item in its group is 1 and the
 * rest are 0. It then reloads the "Inventory" scene so ShowMyItems runs again on the new values.
 * MusicController.Start later reads those plain keys to pick a themed track.
 */
using UnityEngine;
using UnityEngine.UI;

public class InventoryController : MonoBehaviour {
    /// <summary>
    /// These scene objects are toggled by ShowMyItems. PoorPanelHats is the placeholder for Halo,
    /// PointedHat, Horn and ThugGear. PoorPanelGlass covers the six held items from WizardStuff to
    /// MagicWand, and PoorPanelHair covers Cloak, Tail, Necklace, Armor and Wing.
    /// </summary>
    [SerializeField]
    private GameObject WizardStuff, PopalloonItem, Sword, Trident, Cloak, Tail, Necklace, Armor, Halo, PointedHat, Horn, ThugGear, Player, PoorPanelHats, PoorPanelGlass, PoorPanelHair, goldenJackNotOwned, Radio, wings, MagicWand;
    public GameObject GoldenJack, usturaPanel;
    [SerializeField]
    private Text powerText, healtText;

    /// <summary>
    /// Copies of the saved "slowMotion" and "poweredUp" values, filled only in ShowMyItems.
    /// </summary>
    private int poweredUP, HealtpoweredUP;

    void Start ()
    {
        // Start runs once per scene load. Every equip handler reloads this scene, so this is where
        // each change becomes visible.
        ShowMyItems();
    }

    public void usutra()
    {
        // usutra only opens the confirm panel. usturaSure does the work and usturaBack cancels.
        usturaPanel.SetActive(true);
    }

    public void usturaBack()
    {
        usturaPanel.SetActive(false);
    }

    public void usturaSure()
    {
        // Clearing "sakal" removes one of the three flags MusicController.Start needs for its
        // caved combination, together with Armor and Sword, so that combination can no longer
        // match.
        PlayerPrefs.SetInt("sakal", 0);

        usturaPanel.SetActive(false);

        // Reload so ShowMyItems rebuilds the screen from the updated prefs.
        SceneFader.instance.LoadLevel("Inventory");
    }

    private void ShowMyItems()
    {

        // A missing key reads as 0, so a new player sees 0 here.
        poweredUP = PlayerPrefs.GetInt("slowMotion");
        powerText.text = poweredUP.ToString();

        HealtpoweredUP = PlayerPrefs.GetInt("poweredUp");
        // Only exactly 1 counts as active. A value of 0, a missing key or any other value shows
        // the cross.
        if(HealtpoweredUP == 1)
        {
            healtText.text = "√";
        }
        else
        {
            healtText.text = "X";
        }

        GoldenJack.SetActive(false);

        // The placeholder shows only when none of the four hats is owned. Owning any one, for
        // example only Horn, hides it.
        if (PlayerPrefs.GetInt("HaloOwned") != 1 && PlayerPrefs.GetInt("PointedHatOwned") != 1 && PlayerPrefs.GetInt("HornOwned") != 1 && PlayerPrefs.GetInt("ThugGearOwned") != 1)
        {
            PoorPanelHats.SetActive(true);
        }
        else
        {
            PoorPanelHats.SetActive(false);
        }

        // GoldenJack and its not-owned marker are always set opposite each other, so exactly one
        // of them ends up visible.
        if (PlayerPrefs.GetInt("GoldenJackOwned") == 1)
        {
            GoldenJack.SetActive(true);
            goldenJackNotOwned.SetActive(false);
        }
        else
        {
            GoldenJack.SetActive(false);
            goldenJackNotOwned.SetActive(true);
        }

        // Item objects are only ever switched on here. An unowned item keeps whatever active state
        // the scene gave it.
        if (PlayerPrefs.GetInt("HaloOwned") == 1)
        {
            Halo.SetActive(true);
        }
        if (PlayerPrefs.GetInt("PointedHatOwned") == 1)
        {
            PointedHat.SetActive(true);
        }
        if (PlayerPrefs.GetInt("HornOwned") == 1)
        {
            Horn.SetActive(true);
        }
        if (PlayerPrefs.GetInt("ThugGearOwned") == 1)
        {
            ThugGear.SetActive(true);
        }
        // Same rule for the six held items: the placeholder shows only if none of them has its
        // Owned key at 1.
        if (PlayerPrefs.GetInt("WizardStuffOwned") != 1 && PlayerPrefs.GetInt("PopalloonItemOwned") != 1 && PlayerPrefs.GetInt("SwordOwned") != 1 && PlayerPrefs.GetInt("TridentOwned") != 1 && PlayerPrefs.GetInt("RadioOwned") != 1 && PlayerPrefs.GetInt("MagicWandOwned") != 1)
        {
            PoorPanelGlass.SetActive(true);
        }
        else
        {
            PoorPanelGlass.SetActive(false);
        }
        if (PlayerPrefs.GetInt("WizardStuffOwned") == 1)
        {
            WizardStuff.SetActive(true);
        }
        if (PlayerPrefs.GetInt("PopalloonItemOwned") == 1)
        {
            PopalloonItem.SetActive(true);
        }
        if (PlayerPrefs.GetInt("SwordOwned") == 1)
        {
            Sword.SetActive(true);
        }
        if (PlayerPrefs.GetInt("TridentOwned") == 1)
        {
            Trident.SetActive(true);
        }
        if(PlayerPrefs.GetInt("RadioOwned")==1)
        {
            Radio.SetActive(true);
        }

        if (PlayerPrefs.GetInt("MagicWandOwned") == 1)
        {
            MagicWand.SetActive(true);
        }

        // The body group checks the key "WingOwned", while its object is the wings field and the
        // equip key is "Wing".
        if (PlayerPrefs.GetInt("CloakOwned") != 1 && PlayerPrefs.GetInt("TailOwned") != 1 && PlayerPrefs.GetInt("NecklaceOwned") != 1 && PlayerPrefs.GetInt("ArmorOwned") != 1 && PlayerPrefs.GetInt("WingOwned") != 1)
        {
            PoorPanelHair.SetActive(true);
        }
        else
        {
            PoorPanelHair.SetActive(false);
        }
        if (PlayerPrefs.GetInt("CloakOwned") == 1)
        {
            Cloak.SetActive(true);
        }
        if (PlayerPrefs.GetInt("TailOwned") == 1)
        {
            Tail.SetActive(true);
        }
        if (PlayerPrefs.GetInt("NecklaceOwned") == 1)
        {
            Necklace.SetActive(true);
        }
        if (PlayerPrefs.GetInt("ArmorOwned") == 1)
        {
            Armor.SetActive(true);
        }
        if (PlayerPrefs.GetInt("WingOwned") == 1)
        {
            wings.SetActive(true);
        }
        
    }

    /// <summary>
    /// Writes all six held-item keys with only WizardStuff at 1, so whatever held item was equipped
    /// before is cleared. Nothing here checks the matching Owned key. WizardStuff with PointedHat
    /// and Cloak forms MusicController's wizard combination.
    /// </summary>
    public void WizardStuffButton()
    {
        PlayerPrefs.SetInt("WizardStuff", 1);
        PlayerPrefs.SetInt("Sword", 0);
        PlayerPrefs.SetInt("Trident", 0);
        PlayerPrefs.SetInt("PopalloonItem", 0);
        PlayerPrefs.SetInt("Radio", 0);
        PlayerPrefs.SetInt("MagicWand",0);
        SceneFader.instance.LoadLevel("Inventory");
    }

    /// <summary>
    /// Same pattern as WizardStuffButton. Sword with "sakal" and Armor forms the caved combination.
    /// </summary>
    public void SwordButton()
    {
        PlayerPrefs.SetInt("WizardStuff", 0);
        PlayerPrefs.SetInt("Sword", 1);
        PlayerPrefs.SetInt("Trident", 0);
        PlayerPrefs.SetInt("PopalloonItem", 0);
        PlayerPrefs.SetInt("Radio", 0);
        PlayerPrefs.SetInt("MagicWand",0);

        SceneFader.instance.LoadLevel("Inventory");
    }

    public void PopalloonItemButton()
    {
        PlayerPrefs.SetInt("WizardStuff", 0);
        PlayerPrefs.SetInt("Sword", 0);
        PlayerPrefs.SetInt("Trident", 0);
        PlayerPrefs.SetInt("PopalloonItem", 1);
        PlayerPrefs.SetInt("Radio", 0);
        PlayerPrefs.SetInt("MagicWand",0);

        SceneFader.instance.LoadLevel("Inventory");

    }

    /// <summary>
    /// Trident with Horn and Tail forms MusicController's devilled combination.
    /// </summary>
    public void TridentButton()
    {
        PlayerPrefs.SetInt("WizardStuff", 0);
        PlayerPrefs.SetInt("Sword", 0);
        PlayerPrefs.SetInt("Trident", 1);
        PlayerPrefs.SetInt("PopalloonItem", 0);
        PlayerPrefs.SetInt("Radio", 0);
        PlayerPrefs.SetInt("MagicWand",0);

        SceneFader.instance.LoadLevel("Inventory");
    }

    /// <summary>
    /// Radio with ThugGear and Necklace forms the thugged combination.
    /// </summary>
    public void RadioButton()
    {
        PlayerPrefs.SetInt("WizardStuff", 0);
        PlayerPrefs.SetInt("Sword", 0);
        PlayerPrefs.SetInt("Trident", 0);
        PlayerPrefs.SetInt("PopalloonItem", 0);
        PlayerPrefs.SetInt("Radio",1);
        PlayerPrefs.SetInt("MagicWand",0);
        SceneFader.instance.LoadLevel("Inventory");
    }

    /// <summary>
    /// MagicWand with Halo and Wing forms the angelled combination.
    /// </summary>
    public void MagicWandButton()
    {
        PlayerPrefs.SetInt("WizardStuff", 0);
        PlayerPrefs.SetInt("Sword", 0);
        PlayerPrefs.SetInt("Trident", 0);
        PlayerPrefs.SetInt("PopalloonItem", 0);
        PlayerPrefs.SetInt("Radio",0);
        PlayerPrefs.SetInt("MagicWand",1);
        SceneFader.instance.LoadLevel("Inventory");
    }

    /// <summary>
    /// Hat group: writes all four hat keys with only Halo at 1, then reloads the scene.
    /// </summary>
    public void HaloButton()
    {
        PlayerPrefs.SetInt("Halo", 1);
        PlayerPrefs.SetInt("ThugGear", 0);
        PlayerPrefs.SetInt("Horn", 0);
        PlayerPrefs.SetInt("PointedHat", 0);
        SceneFader.instance.LoadLevel("Inventory");
    }

    public void HornButton()
    {
        PlayerPrefs.SetInt("Halo", 0);
        PlayerPrefs.SetInt("ThugGear", 0);
        PlayerPrefs.SetInt("Horn", 1);
        PlayerPrefs.SetInt("PointedHat", 0);

        SceneFader.instance.LoadLevel("Inventory");
    }

    public void PointedHatButton()
    {
        PlayerPrefs.SetInt("Halo", 0);
        PlayerPrefs.SetInt("ThugGear", 0);
        PlayerPrefs.SetInt("Horn", 0);
        PlayerPrefs.SetInt("PointedHat", 1);

        SceneFader.instance.LoadLevel("Inventory");

    }

    public void ThugGearButton()
    {
        PlayerPrefs.SetInt("Halo", 0);
        PlayerPrefs.SetInt("ThugGear", 1);
        PlayerPrefs.SetInt("Horn", 0);
        PlayerPrefs.SetInt("PointedHat", 0);

        SceneFader.instance.LoadLevel("Inventory");
    }

    /// <summary>
    /// Body group: writes all five body keys with only Cloak at 1, so at most one body item stays
    /// equipped.
    /// </summary>
    public void CloakButton()
    {
        PlayerPrefs.SetInt("Cloak", 1);
        PlayerPrefs.SetInt("Armor", 0);
        PlayerPrefs.SetInt("Necklace", 0);
        PlayerPrefs.SetInt("Tail", 0);
        PlayerPrefs.SetInt("Wing", 0);
        SceneFader.instance.LoadLevel("Inventory");
    }

    public void NecklaceButton()
    {
        PlayerPrefs.SetInt("Cloak", 0);
        PlayerPrefs.SetInt("Armor", 0);
        PlayerPrefs.SetInt("Necklace", 1);
        PlayerPrefs.SetInt("Tail", 0);
        PlayerPrefs.SetInt("Wing", 0);

        SceneFader.instance.LoadLevel("Inventory");
    }

    public void TailButton()
    {
        PlayerPrefs.SetInt("Cloak", 0);
        PlayerPrefs.SetInt("Armor", 0);
        PlayerPrefs.SetInt("Necklace", 0);
        PlayerPrefs.SetInt("Tail", 1);
        PlayerPrefs.SetInt("Wing", 0);

        SceneFader.instance.LoadLevel("Inventory");

    }

    public void ArmorButton()
    {
        PlayerPrefs.SetInt("Cloak", 0);
        PlayerPrefs.SetInt("Armor", 1);
        PlayerPrefs.SetInt("Necklace", 0);
        PlayerPrefs.SetInt("Tail", 0);
        PlayerPrefs.SetInt("Wing", 0);

        SceneFader.instance.LoadLevel("Inventory");
    }
    public void WingButton()
    {
        PlayerPrefs.SetInt("Cloak", 0);
        PlayerPrefs.SetInt("Armor", 0);
        PlayerPrefs.SetInt("Necklace", 0);
        PlayerPrefs.SetInt("Tail", 0);
        PlayerPrefs.SetInt("Wing", 1);

        SceneFader.instance.LoadLevel("Inventory");
    }
    /// <summary>
    /// Unlike the grouped buttons, this sets only "GoldenJack" and leaves every other equipped key
    /// as it was.
    /// </summary>
    public void goldenJack()
    {
        PlayerPrefs.SetInt("GoldenJack", 1);
        SceneFader.instance.LoadLevel("Inventory");
    }

    /// <summary>
    /// Leaves without writing anything. Every equip change was already saved when its button was
    /// pressed.
    /// </summary>
    public void backButton()
    {
        SceneFader.instance.LoadLevel("MainMenu");
    }

    /// <summary>
    /// Sets all 16 equipped keys, including GoldenJack, to 0. It leaves every "Owned" key and
    /// "sakal" untouched, so ownership survives and items can be equipped again.
    /// </summary>
    public void resetJack()
    {
        PlayerPrefs.SetInt("Cloak", 0);
        PlayerPrefs.SetInt("Armor", 0);
        PlayerPrefs.SetInt("Necklace", 0);
        PlayerPrefs.SetInt("Tail", 0);
        PlayerPrefs.SetInt("Wing", 0);
        PlayerPrefs.SetInt("Halo", 0);
        PlayerPrefs.SetInt("ThugGear", 0);
        PlayerPrefs.SetInt("Horn", 0);
        PlayerPrefs.SetInt("PointedHat", 0);
        PlayerPrefs.SetInt("WizardStuff", 0);
        PlayerPrefs.SetInt("Sword", 0);
        PlayerPrefs.SetInt("Trident", 0);
        PlayerPrefs.SetInt("PopalloonItem", 0);
        PlayerPrefs.SetInt("Radio", 0);
        PlayerPrefs.SetInt("MagicWand", 0);
        PlayerPrefs.SetInt("GoldenJack", 0);
        SceneFader.instance.LoadLevel("Inventory");

    }

}
