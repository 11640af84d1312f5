/*
 * Drives an options screen that shows which of three difficulty levels is selected, lets the
 * player choose another, and erases saved progress behind a confirmation panel. Difficulty is
 * stored as three separate 0/1 flags through GamePreferences. Each selection method writes all
 * three flags so that only one is 1, then switches the matching sign object on and the other two
 * off. Public methods open the easy and hard sub-panels or the reset confirmation, and ResetGame
 * clears PlayerPrefs keys, music flags and themes before falling back to medium. Every clip plays
 * only while GamePreferences reports a music state of 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class OptionsController : MonoBehaviour
{

    /// <summary>
    /// One sign per difficulty level; the selection methods keep exactly one of the three active.
    /// </summary>
    [SerializeField]
    GameObject easySign, mediumSign, hardSign;
    [SerializeField]
    GameObject areUSurePanel, gameresettedText;

    [SerializeField]
    private AudioClip buttonClip;
    [SerializeField]
    private AudioClip WhooshClip;

    /// <summary>
    /// Sub-panels for choosing a difficulty; opening one hides the other and the reset
    /// confirmation, so at most one overlay shows at a time.
    /// </summary>
    public GameObject EasydifPanel, HarddifPanel;
    /// <summary>
    /// Awake runs before the first frame, so the reset message is hidden and the signs already
    /// match the stored flags when the screen first appears.
    /// </summary>
    private void Awake()
    {
        gameresettedText.SetActive(false);
        SetTheDifficulty();
    }
    /// <summary>
    /// An unknown string matches no case and leaves all three signs as they were.
    /// </summary>
    private void SetInitialDiffuculty(string difficulty)
    {
        switch (difficulty)
        {
            case "easy":
                easySign.SetActive(true);
                mediumSign.SetActive(false);
                hardSign.SetActive(false);
                break;
            case "medium":
                mediumSign.SetActive(true);
                easySign.SetActive(false);
                hardSign.SetActive(false);
                break;

            case "hard":
                easySign.SetActive(false);
                hardSign.SetActive(true);
                mediumSign.SetActive(false);
                break;
        }
    }

    /// <summary>
    /// The checks are separate ifs, not else-ifs, so if more than one flag is 1 the last match
    /// wins: easy and hard both set to 1 ends with the hard sign shown. If no flag is 1, the signs
    /// keep whatever state they had in the scene.
    /// </summary>
    private void SetTheDifficulty()
    {
        if (GamePreferences.GetEasyDiffuculty() == 1)
        {
            SetInitialDiffuculty("easy");
        }

        if (GamePreferences.GetMediumDiffuculty() == 1)
        {
            SetInitialDiffuculty("medium");
        }

        if (GamePreferences.GetHardDiffuculty() == 1)
        {
            SetInitialDiffuculty("hard");
        }
    }

    /// <summary>
    /// Plays the whoosh clip when music is on, then shows the easy panel and hides the hard panel
    /// and the confirmation.
    /// </summary>
    public void EasyDifficultPanel()
    {

        if (GamePreferences.GetMusicState() == 1)
        {
            AudioSource.PlayClipAtPoint(WhooshClip, Camera.main.transform.position);
        }
        EasydifPanel.SetActive(true);
        HarddifPanel.SetActive(false);
        areUSurePanel.SetActive(false);
    }

    /// <summary>
    /// Mirror of EasyDifficultPanel for the hard panel.
    /// </summary>
    public void HardDifficultPanel()
    {
        if (GamePreferences.GetMusicState() == 1)
        {
            AudioSource.PlayClipAtPoint(WhooshClip, Camera.main.transform.position);
        }
        HarddifPanel.SetActive(true);
        EasydifPanel.SetActive(false);
        areUSurePanel.SetActive(false);
    }

    /// <summary>
    /// Writes the flags as 1/0/0 and sets the signs directly rather than through
    /// SetInitialDiffuculty. Of the panels, only the easy one is hidden here.
    /// </summary>
    public void EasyDifficulty()
    {

        if (GamePreferences.GetMusicState() == 1)
        {
            AudioSource.PlayClipAtPoint(buttonClip, Camera.main.transform.position);
        }
        GamePreferences.SetEasyDiffuculty(1);
        GamePreferences.SetMediumDiffuculty(0);
        GamePreferences.SetHardDiffuculty(0);
        easySign.SetActive(true);
        mediumSign.SetActive(false);
        hardSign.SetActive(false);
        EasydifPanel.SetActive(false);

    }

    /// <summary>
    /// Unlike the easy and hard setters, this one hides all three panels, which lets ResetGame call
    /// it last to leave the screen tidy.
    /// </summary>
    public void MediumDifficulty()
    {

        if (GamePreferences.GetMusicState() == 1)
        {
            AudioSource.PlayClipAtPoint(buttonClip, Camera.main.transform.position);
        }
        GamePreferences.SetEasyDiffuculty(0);
        GamePreferences.SetMediumDiffuculty(1);
        GamePreferences.SetHardDiffuculty(0);
        mediumSign.SetActive(true);
        easySign.SetActive(false);
        hardSign.SetActive(false);
        HarddifPanel.SetActive(false);
        areUSurePanel.SetActive(false);
        EasydifPanel.SetActive(false);
    }

    /// <summary>
    /// Writes the flags as 0/0/1 and hides only the hard panel.
    /// </summary>
    public void HardDifficulty()
    {

        if (GamePreferences.GetMusicState() == 1)
        {
            AudioSource.PlayClipAtPoint(buttonClip, Camera.main.transform.position);
        }
        GamePreferences.SetEasyDiffuculty(0);
        GamePreferences.SetMediumDiffuculty(0);
        GamePreferences.SetHardDiffuculty(1);
        easySign.SetActive(false);
        hardSign.SetActive(true);
        mediumSign.SetActive(false);
        HarddifPanel.SetActive(false);
    }

    void Update()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            //If escape is pressed, do not go back
            if (Input.GetKey(KeyCode.Escape))
            {
                return;
            }
        }
    }

    /// <summary>
    /// Both difficulty panels are closed before the confirmation is shown, so the two never
    /// overlap.
    /// </summary>
    public void areUSure()
    {
        EasydifPanel.SetActive(false);
        HarddifPanel.SetActive(false);
        if (GamePreferences.GetMusicState() == 1)
        {
            AudioSource.PlayClipAtPoint(WhooshClip, Camera.main.transform.position);
        }
        areUSurePanel.SetActive(true);
    }

    /// <summary>
    /// Only hides the confirmation: no sound plays and no preference changes.
    /// </summary>
    public void ClosePanel()
    {
        areUSurePanel.SetActive(false);
    }


    /// <summary>
    /// Order matters here: the achievement bookkeeping runs first, then scores and flags are
    /// cleared, then music and theme state is reset, and MediumDifficulty runs last to rewrite the
    /// difficulty flags and update the signs and panels.
    /// </summary>
    public void ResetGame()
    {

        // achievementNum is cleared first and then set back to 1 by either branch below. If
        // resettedAchievement holds any value other than 0 or 1, it stays 0.
        PlayerPrefs.SetInt("achievementNum", 0);
        PlayerPrefs.SetInt("resetted", 1);
        // PlayerPrefs.GetInt returns 0 for a missing key, so the first reset on a device takes
        // this branch. It calls CheckResetted once and records the award, so later resets go to
        // the else-if branch instead.
        if (PlayerPrefs.GetInt("resettedAchievement") == 0)
        {
            AchievementController.instance.CheckResetted();
            PlayerPrefs.SetInt("resettedAchievement", 1);
            PlayerPrefs.SetInt("achievementNum", 1);
        }
        else if (PlayerPrefs.GetInt("resettedAchievement") == 1)
        {
            PlayerPrefs.SetInt("achievementNum", 1);
        }
        if (GamePreferences.GetMusicState() == 1)
        {
            AudioSource.PlayClipAtPoint(buttonClip, Camera.main.transform.position);
        }
        // Per-difficulty coin and high scores go back to 0, and the flags are written with medium
        // as 1, the same values MediumDifficulty writes again at the end.
        GamePreferences.SetEasyDiffuculty(0);
        GamePreferences.SetEasyCoinScore(0);
        GamePreferences.SetEasyHighScore(0);

        GamePreferences.SetMediumDiffuculty(1);
        GamePreferences.SetMediumCoinScore(0);
        GamePreferences.SetMediumHighScore(0);
        GamePreferences.SetHardDiffuculty(0);
        GamePreferences.SetHardCoinScore(0);
        GamePreferences.SetHardHighScore(0);

        PlayerPrefs.SetInt("poweredUp", 0);
        // The start-of-game and first-game keys are set to 1, while the tutorial and first-shop
        // keys are set to 0.
        PlayerPrefs.SetInt("thisIsTheStartOfTheGameEasy", 1);//Set to 1
        PlayerPrefs.SetInt("thisIsTheStartOfTheGameMedium", 1);
        PlayerPrefs.SetInt("thisIsTheStartOfTheGameHard", 1);

        PlayerPrefs.SetInt("TutorialShowed", 0);//Set to 0
        PlayerPrefs.SetInt("FirstTimeShop", 0);//set to 0

        PlayerPrefs.SetInt("firstGameEasy", 1);//Set to 1
        PlayerPrefs.SetInt("firstGameMedium", 1);//Set to 1
        PlayerPrefs.SetInt("firstGameHard", 1);//Set to 1

        //Achievements
        PlayerPrefs.SetInt("gotErased", 0);
        // Counters and their milestone keys are all written back to 0 so that no achievement
        // counts as reached or awarded after the reset.
        PlayerPrefs.SetInt("dived", 0);
        PlayerPrefs.SetInt("rised", 0);
        PlayerPrefs.SetInt("gotErased5", 0);
        PlayerPrefs.SetInt("gotErased10", 0);
        PlayerPrefs.SetInt("gotErased25", 0);
        PlayerPrefs.SetInt("gotErased50", 0);
        PlayerPrefs.SetInt("gotErased100", 0);

        PlayerPrefs.SetInt("CuriousAchievement", 0);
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

        PlayerPrefs.SetInt("landed", 0);// land on a cloud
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

        PlayerPrefs.SetInt("PlayedEverything", 0);//played everything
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

        PlayerPrefs.SetInt("RedJackAchievement", 0);
        PlayerPrefs.SetInt("CompleteBlueAchievement", 0);


        //Characters Owned
        PlayerPrefs.SetInt("WizardStuff", 0);
        // Item and ownership keys go back to 0; each item has a plain key and an Owned key, and
        // both are cleared.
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
        PlayerPrefs.SetInt("Wing", 0);
        PlayerPrefs.SetInt("Armor", 0);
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

        // The Jack variants, slow motion and the pickup items such as PencilCase and Parachute are
        // cleared along with their achievement keys.
        PlayerPrefs.SetInt("slowMotion", 0);
        PlayerPrefs.SetInt("GoldenJack", 0);
        PlayerPrefs.SetInt("GoldenJackOwned", 0);
        PlayerPrefs.SetInt("GoldenJackAchievement", 0);
        PlayerPrefs.SetInt("BronzeJack", 0);
        PlayerPrefs.SetInt("BronzeJackOwned", 0);
        PlayerPrefs.SetInt("SilverJack", 0);
        PlayerPrefs.SetInt("SilverJackOwned", 0);

        PlayerPrefs.SetInt("PencilCase", 0);
        PlayerPrefs.SetInt("LadderJack", 0);
        PlayerPrefs.SetInt("Shield", 0);
        PlayerPrefs.SetInt("Parachute", 0);

        PlayerPrefs.SetInt("WizardAchievement", 0);
        PlayerPrefs.SetInt("NiguAchievement", 0);
        PlayerPrefs.SetInt("DevilAchievement", 0);
        PlayerPrefs.SetInt("knightAchievement", 0);
        PlayerPrefs.SetInt("AngelAchievement", 0);
        PlayerPrefs.SetInt("LumberJack", 0);
        PlayerPrefs.SetInt("Popalloon", 0);
        PlayerPrefs.SetInt("PencilcaseAchievement", 0);
        PlayerPrefs.SetInt("ParatrooperAchievement", 0);
        PlayerPrefs.SetInt("LadderJackAchievement", 0);
        PlayerPrefs.SetInt("SlowMotionAchievement", 0);
        PlayerPrefs.SetInt("BeardedBatmanAchievement", 0);


        //Make the thugs and the others in music untouch
        MusicController.instance.devilled = false;
        MusicController.instance.angelled = false;
        MusicController.instance.wizarded = false;
        MusicController.instance.thugged = false;
        MusicController.instance.caved = false;

        //Reset the Theme
        ThemeController.instance.ResetThemes();
        // The theme is reset before music is restarted, and restarting happens only when music is
        // enabled.
        if (GamePreferences.GetMusicState() == 1)
        {
            MusicController.instance.PlayMusic(true);
        }
        // The shop balance is cleared last among the stored values, just before the panels are
        // updated.
        PlayerPrefs.SetInt("shopCoin", 0);
        // The confirmation closes and the reset message appears; Awake hides the message again the
        // next time this object wakes.
        areUSurePanel.SetActive(false);
        gameresettedText.SetActive(true);
        MediumDifficulty();

    }

}
