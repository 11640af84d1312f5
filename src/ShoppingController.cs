/*
 * Runs the shop screen, with the coin balance and every owned item kept in PlayerPrefs as integer
 * flags. Each purchase checks the balance cached in shopCoin, writes the chosen item's key,
 * subtracts the price, saves the new balance and closes the panels. Category buttons open a
 * confirmation panel only when one of that category's check objects is active. The matching Sure
 * method reads the same check objects to decide which key to set. HideAlreadyPurchased rereads the
 * owned keys to hide bought items, show their owned signs and trigger achievement checks; Start
 * runs it once, and the sapka, sac, glass, health and golden jack purchases run it again.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShoppingController : MonoBehaviour
{

    [SerializeField]
    private Text coinText;//coin text
    [SerializeField]
    private GameObject glassPanel, areUSurePanel, extraPanel, slowMotionPanel, sakalPanel,sacPanel, sapkaPanel , tutorialPanel;//pannels
    [SerializeField]
    private GameObject checkWhite, checkRed, checkYellow, checkBlue, selectItemFirst, checkMagicWand,checkWhiteSac, checkRedSac, checkYellowSac, checkBlueSac, checkPurple, checkPurpleSac, checkWhiteSapka, checkRedSapka, checkYellowSapka, checkBlueSapka;//check boxes
    [SerializeField]
    private GameObject Halo, PointedHat, ThugGear, Horn, WizardStuff, PopalloonItem, Trident, Sword, Cloak, Tail, Armor, Necklace; //owned items
    /// <summary>
    /// Scene objects that HideAlreadyPurchased hides or shows; money is the shop entry for the
    /// magic wand.
    /// </summary>
    public GameObject GoldenJack, goldenJackDone, Radio, Wing, money; // golden jack and radyo
    /// <summary>
    /// Each GO object is switched on by HideAlreadyPurchased when its matching item is owned, for
    /// example GO1 for the cloak and GO15 for the magic wand.
    /// </summary>
    public GameObject GO1, GO2, GO3, GO4, GO5, GO6, GO7, GO8, GO9, GO10, GO11, GO12, GO13, GO14, GO15; //Ownned Sign On Text (Visual)

    /// <summary>
    /// Cached copy of the "shopCoin" pref, loaded by writeMyCoin; every Sure method subtracts from
    /// it and writes it straight back, so the field and the stored value stay equal.
    /// </summary>
    private int shopCoin;
    /// <summary>
    /// Disabled by HideAlreadyPurchased once "poweredUp" is 1.
    /// </summary>
    public Button PU1BTN;

    // Use this for initialization
    void Start()
    {
        // Asks for a rewarded video when the shop opens, so one can be shown later from
        // ExtraPannelSure.
        admobController.instance.RequestRewardBasedVideo();
        // GetInt returns 0 for a key that was never set, so the tutorial shows on every visit
        // until EnterShop stores 1.
        if (PlayerPrefs.GetInt("FirstTimeShop") == 0) //first time teach shop dynamics
        {
            tutorialPanel.SetActive(true);
        }

        //write coin count
        writeMyCoin();
        //controll on wich items we bought before and write on panels
        HideAlreadyPurchased();

    }
    public void EnterShop() //if first time open pannel
    {
        tutorialPanel.SetActive(false);
       PlayerPrefs.SetInt("FirstTimeShop",1);
    }
    //hide items we bought from shop
    private void HideAlreadyPurchased()
    {
        //power up 1
        if (PlayerPrefs.GetInt("poweredUp") == 1)
        {
            // Only the value 1 counts as owned. Nothing in this method turns an object back on or
            // re-enables a button, so ownership shown here only ever moves one way during a visit.
            PU1BTN.interactable = false;
        }

        //golden jack
        if (PlayerPrefs.GetInt("GoldenJackOwned") == 1)
        {
            // The owned key, which goldenJack() stores, as in every other block here.
            GoldenJack.SetActive(false);
            goldenJackDone.SetActive(true);

        }


        //SAC


        //Cloak
        if (PlayerPrefs.GetInt("CloakOwned") == 1)
        {
            // Every owned block has the same shape: hide the buy entry, show its owned sign, and
            // ask AchievementController to recheck the set the item belongs to. The call is
            // skipped once that achievement flag is nonzero. Several items share one achievement,
            // so the same check can run more than once in a single call.
            Cloak.SetActive(false);
            GO1.SetActive(true);
            //check for the achievements
            if (PlayerPrefs.GetInt("WizardAchievement") == 0)
            {
                AchievementController.instance.CheckWizard();
            }


        }
        //Tail
        if (PlayerPrefs.GetInt("TailOwned") == 1)
        {
            Tail.SetActive(false);
            GO2.SetActive(true);
            //check for the achievements
            if (PlayerPrefs.GetInt("NiguAchievement") == 0)
            {
                AchievementController.instance.CheckNigu();
            }

        }
        //Armor
        if (PlayerPrefs.GetInt("ArmorOwned") == 1)
        {
            Armor.SetActive(false);
            GO3.SetActive(true);
            //check for the achievements
            if (PlayerPrefs.GetInt("knightAchievement") == 0)
            {
                AchievementController.instance.CheckKnight();
            }

        }
        //Necklace
        if (PlayerPrefs.GetInt("NecklaceOwned") == 1)
        {
            Necklace.SetActive(false);
            GO4.SetActive(true);
            //check for the achievements
            if (PlayerPrefs.GetInt("DevilAchievement") == 0)
            {
                AchievementController.instance.CheckDevil();
            }

        }

        //GLASS 

        //magicWand
        if (PlayerPrefs.GetInt("MagicWandOwned") == 1)
        {
            // The magic wand's entry is the object held in money, not a field named after the
            // wand.
            money.SetActive(false);
            GO15.SetActive(true);
            //check for the achievements
            if (PlayerPrefs.GetInt("NiguAchievement") == 0)
            {
                AchievementController.instance.CheckNigu();
            }

        }
        //Wing
        if (PlayerPrefs.GetInt("WingOwned") == 1)
        {
            // Wing is bought through the purple check in sacSure.
            Wing.SetActive(false);
            GO14.SetActive(true);
            //check for the achievements
            if (PlayerPrefs.GetInt("AngelAchievement") == 0)
            {
                AchievementController.instance.CheckAngel();
            }

        }

        //Halo
        if (PlayerPrefs.GetInt("HaloOwned") == 1)
        {
            // Halo is bought through the white check in sapkaSure.
            Halo.SetActive(false);
            GO5.SetActive(true);
            //check for the achievements
            if (PlayerPrefs.GetInt("AngelAchievement") == 0)
            {
                AchievementController.instance.CheckAngel();
            }
        }
        //PointedHat
        if (PlayerPrefs.GetInt("PointedHatOwned") == 1)
        {
            PointedHat.SetActive(false);
            GO6.SetActive(true);
            //check for the achievements
            if (PlayerPrefs.GetInt("WizardAchievement") == 0)
            {
                AchievementController.instance.CheckWizard();
            }

        }
        //ThugGear
        if (PlayerPrefs.GetInt("ThugGearOwned") == 1)
        {
            ThugGear.SetActive(false);
            GO7.SetActive(true);
            //check for the achievements
            if (PlayerPrefs.GetInt("NiguAchievement") == 0)
            {
                AchievementController.instance.CheckNigu();
            }

        }
        //Horn
        if (PlayerPrefs.GetInt("HornOwned") == 1)
        {
            Horn.SetActive(false);
            GO8.SetActive(true);
            //check for the achievements
            if (PlayerPrefs.GetInt("DevilAchievement") == 0)
            {
                AchievementController.instance.CheckDevil();
            }

        }
        //WizardStuff
        if (PlayerPrefs.GetInt("WizardStuffOwned") == 1)
        {
            WizardStuff.SetActive(false);
            GO9.SetActive(true);
            //check for the achievements
            if (PlayerPrefs.GetInt("WizardAchievement") == 0)
            {
                AchievementController.instance.CheckWizard();
            }

        }
        //Popalloon
        if (PlayerPrefs.GetInt("PopalloonItemOwned") == 1)
        {
            PopalloonItem.SetActive(false);
            GO10.SetActive(true);
            //check for the achievements
            if (PlayerPrefs.GetInt("knightAchievement") == 0)
            {
                AchievementController.instance.CheckKnight();
            }

        }
        //Trident
        if (PlayerPrefs.GetInt("TridentOwned") == 1)
        {
            Trident.SetActive(false);
            GO11.SetActive(true);
            //check for the achievements
            if (PlayerPrefs.GetInt("DevilAchievement") == 0)
            {
                AchievementController.instance.CheckDevil();
            }

        }
        //Sword
        if (PlayerPrefs.GetInt("SwordOwned") == 1)
        {
            // Unlike the other blocks, no achievement flag is read here, so CheckPopalloon runs on
            // every call while SwordOwned is 1.
            Sword.SetActive(false);
            GO12.SetActive(true);
            //check for the achievement
            AchievementController.instance.CheckPopalloon();
        }
        //Radio
        if (PlayerPrefs.GetInt("RadioOwned") == 1)
        {
            // Radio is bought through the purple check in glassSure.
            Radio.SetActive(false);
            GO13.SetActive(true);
            //check for the achievements
            if (PlayerPrefs.GetInt("AngelAchievement") == 0)
            {
                AchievementController.instance.CheckAngel();
            }

        }
    }
    public void writeMyCoin()
    {
        // Returns 0 when no coins were ever saved.
        shopCoin = PlayerPrefs.GetInt("shopCoin");
        coinText.text = shopCoin.ToString();
    }

    //BUTTONS
    public void glassButton()//if anything is active in glass pannel, open that pannel
    {
        // activeInHierarchy means a check object counts only when it and all its parents are
        // active. The current selection lives in the scene, not in fields.
        if (checkWhite.activeInHierarchy || checkYellow.activeInHierarchy || checkBlue.activeInHierarchy || checkRed.activeInHierarchy || checkPurple.activeInHierarchy || checkMagicWand.activeInHierarchy)
        {
            glassPanel.SetActive(true);
        }
        else
        {
            selectItemFirst.SetActive(true);
        }
    }
    public void sakalButton()
    {
        // Opens without a selection check, because this panel sells a single item.
        sakalPanel.SetActive(true);
    }
    public void sapkaButton()//if anything is active in hat pannel, open that pannel
    {
        if (checkWhiteSapka.activeInHierarchy || checkYellowSapka.activeInHierarchy || checkBlueSapka.activeInHierarchy || checkRedSapka.activeInHierarchy)
        {
            sapkaPanel.SetActive(true);
        }
        else
        {
            selectItemFirst.SetActive(true);
        }
    }
    public void powerUp1Button()//pw1
    {
        areUSurePanel.SetActive(true);
    }
    public void sacButton()//if anything is active in cloak pannel, open that pannel
    {
        if (checkWhiteSac.activeInHierarchy || checkYellowSac.activeInHierarchy || checkBlueSac.activeInHierarchy || checkRedSac.activeInHierarchy || checkPurpleSac.activeInHierarchy)
        {
            sacPanel.SetActive(true);
        }
        else
        {
            selectItemFirst.SetActive(true);
        }
    }
    public void slowMotionButton()
    {
        slowMotionPanel.SetActive(true);
    }
    public void backButton()
    {
        // Leaves the shop through SceneFader instead of loading the scene directly.
        SceneFader.instance.LoadLevel("MainMenu");
    }
    public void backButtonAreUSure()
    {
        resetPanels();//same with reset panels, resets panels
    }
    //reset panels
    public void resetPanels()
    {
        // Hides every shop panel and the select-item prompt. It leaves tutorialPanel and the check
        // objects alone, so the player's selection survives closing a panel.
        sapkaPanel.SetActive(false);
        sacPanel.SetActive(false);
        sakalPanel.SetActive(false);
        slowMotionPanel.SetActive(false);
        glassPanel.SetActive(false);
        areUSurePanel.SetActive(false);
        extraPanel.SetActive(false);
        selectItemFirst.SetActive(false);
    }
    public void extraButton()
    {
        // Clearing first makes the not-enough-coins panel the only one open.
        resetPanels();
        extraPanel.SetActive(true);//extra pannel shows not enoguh money
    }
    public void ExtraPannelSure()//show video
    {
        admobController.instance.ShowRewardBasedVideo();
       // Refreshes shopCoin and the label from PlayerPrefs as soon as the show call returns.
       writeMyCoin();
    }
    //sure panels
    public void sakalSure()//if have enough coin, buy and Write
    {
        // Costs 400. The charge only happens while "sakal" is still 0, so pressing again with
        // enough coins does nothing. For example, 450 coins become 50. Without enough coins,
        // extraPanel opens without resetPanels, so the confirmation panel stays open underneath.
        if (shopCoin >= 400)
        {
            if (PlayerPrefs.GetInt("sakal") == 0)
            {
                // The achievement check runs before the "sakal" flag is stored.
                AchievementController.instance.CheckLumberJack();
                PlayerPrefs.SetInt("sakal", 1);
                shopCoin -= 400;
                PlayerPrefs.SetInt("shopCoin", shopCoin);
                coinText.text = shopCoin.ToString();
                resetPanels();
            }

        }
        else
        {
            extraPanel.SetActive(true);
        }
    }
    public void sapkaSure()//if have enough coin, buy and Write that is active to owned
    {
        // Costs 500. If more than one check object is active, the order of tests decides which
        // item is granted: white, then yellow, blue and red. For example, 620 coins become 120 and
        // are saved.
        if (shopCoin >= 500)
        {

            if (checkWhiteSapka.activeInHierarchy)
            {
                PlayerPrefs.SetInt("HaloOwned", 1);
            }
            else if (checkYellowSapka.activeInHierarchy)
            {
                PlayerPrefs.SetInt("PointedHatOwned", 1);
            }
            else if (checkBlueSapka.activeInHierarchy)
            {
                PlayerPrefs.SetInt("ThugGearOwned", 1);
            }
            else if (checkRedSapka.activeInHierarchy)
            {
                PlayerPrefs.SetInt("HornOwned", 1);
            }
            // Called after the key is written, so the bought item disappears and its owned sign
            // appears at once.
            HideAlreadyPurchased();
            shopCoin -= 500;
            PlayerPrefs.SetInt("shopCoin", shopCoin);
            coinText.text = shopCoin.ToString();
            resetPanels();
        }
        else
        {

            // extraButton closes the other panels before showing the not-enough-coins panel.
            extraButton();
        }

    }
    public void sacSure()//if have enough coin, buy and Write that is active to owned
    {
        // Costs 1000 and offers five choices; the purple check grants the wing. For example, 1000
        // coins become exactly 0.
        if (shopCoin >= 1000)
        {
            if (checkWhiteSac.activeInHierarchy)
            {
                PlayerPrefs.SetInt("CloakOwned", 1);
            }
            else if (checkYellowSac.activeInHierarchy)
            {
                PlayerPrefs.SetInt("TailOwned", 1);
            }
            else if (checkBlueSac.activeInHierarchy)
            {
                PlayerPrefs.SetInt("ArmorOwned", 1);
            }
            else if (checkRedSac.activeInHierarchy)
            {
                PlayerPrefs.SetInt("NecklaceOwned", 1);
            }
            else if (checkPurpleSac.activeInHierarchy)
            {
                PlayerPrefs.SetInt("WingOwned", 1);
            }
            HideAlreadyPurchased();
            shopCoin -= 1000;
            PlayerPrefs.SetInt("shopCoin", shopCoin);
            coinText.text = shopCoin.ToString();
            resetPanels();
        }
        else
        {

            extraButton();
        }

    }
    public void glassSure()//if have enough coin, buy and Write that is active to owned
    {
        // Costs 300 and offers six choices. The magic wand is tested last, so it is granted only
        // when none of the five colour checks is active.
        if (shopCoin >= 300)
        {

            if (checkWhite.activeInHierarchy)
            {
                PlayerPrefs.SetInt("WizardStuffOwned", 1);
            }
            else if (checkYellow.activeInHierarchy)
            {
                PlayerPrefs.SetInt("PopalloonItemOwned", 1);
            }
            else if (checkBlue.activeInHierarchy)
            {
                PlayerPrefs.SetInt("TridentOwned", 1);
            }
            else if (checkRed.activeInHierarchy)
            {
                PlayerPrefs.SetInt("SwordOwned", 1);
            }
            else if (checkPurple.activeInHierarchy)
            {
                PlayerPrefs.SetInt("RadioOwned", 1);
            }
            else if (checkMagicWand.activeInHierarchy)
            {
                PlayerPrefs.SetInt("MagicWandOwned", 1);
            }

            HideAlreadyPurchased();
            shopCoin -= 300;
            PlayerPrefs.SetInt("shopCoin", shopCoin);
            coinText.text = shopCoin.ToString();
            resetPanels();
        }
        else
        {
            extraButton();
        }

    }
    public void Sure5Health()
    {
        // Costs 500 and sets a permanent flag; HideAlreadyPurchased then disables PU1BTN so it
        // cannot be bought again.
        if (shopCoin >= 500)
        {
            PlayerPrefs.SetInt("poweredUp", 1);
            shopCoin -= 500;
            PlayerPrefs.SetInt("shopCoin", shopCoin);
            coinText.text = shopCoin.ToString();
            HideAlreadyPurchased();
            resetPanels();
        }
        else
        {
            extraButton();
        }
    }
    public void SureSlowMotion()
    {
        if (shopCoin >= 100)
        {
            // Slow motion is a stackable count rather than an owned flag. For example, a count of
            // 2 with 250 coins becomes a count of 3 with 150 coins.
            PlayerPrefs.SetInt("slowMotion", PlayerPrefs.GetInt("slowMotion") + 1);
            shopCoin -= 100;
            PlayerPrefs.SetInt("shopCoin", shopCoin);
            coinText.text = shopCoin.ToString();

            // There is nothing to hide for a consumable, so HideAlreadyPurchased is not called.
            resetPanels();
        }
        else
        {
            extraButton();
        }
    }
    public void goldenJack()
    {
        // Grants the golden jack without touching coins. The refresh that follows swaps GoldenJack
        // for goldenJackDone.
        PlayerPrefs.SetInt("GoldenJackOwned", 1);
        AchievementController.instance.CheckGoldenJack();
        HideAlreadyPurchased();
    }
}
