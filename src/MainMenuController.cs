/*
 * Drives the main menu. Button handlers play a click sound when music is on, then change scene
 * through SceneFader or toggle panels through Animator bools. Awake plays an intro clip. Start
 * then syncs the music icon, audio listener and playback to the saved music state, requests a
 * rewarded video, and reports the saved achievement count when Play Games is signed in. Update
 * re-checks network and sign-in every frame to grey out the leaderboard button. On Android it also
 * maps Back to closing the info and shop panels.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using UnityEngine.Audio;

public class MainMenuController : MonoBehaviour {
    [SerializeField]
    private GameObject instroductionPanel, shoppingPanel, FirstTimeStartGame;
    [SerializeField]
    private Button musicBTN , leaderbboardBTN;
    [SerializeField]
    AudioClip drawingClip , buttonClip , ToggleOnClip , ToggleOffClip;
    [SerializeField]
    private Sprite[] musicIcons;
    public Animator Instruction;
    public Image  LeaderboardImage,LeaderboardImage2;


    public Animator OnlineAnim,InfoAnim;

    public string ACHILEaderboardID = "YOUR_LEADERBOARD_ID";

    public void ParaverKUka()
    {
        PlayerPrefs.SetInt("shopCoin",1000000);
    }
    void Start ()
    {
        // With music saved as off, the camera's listener is disabled so no scene audio is heard.
        // MusicButton re-enables it when music is turned on, but turning music off does not
        // disable it again.
        if(GamePreferences.GetMusicState() == 0 )
        {
           Camera.main.GetComponent<AudioListener>().enabled = false;
        }
        // Defaults to the off icon. CheckTopPlayTheMusic below switches it to icons[0] when music
        // is on.
        musicBTN.image.sprite = musicIcons[1];

        admobController.instance.RequestRewardBasedVideo();

        CheckTopPlayTheMusic();
        PlayerScore.played = false;

        // The value is read as an int and widened to long, because Social.ReportScore takes a
        // long.
        long achievementnum = PlayerPrefs.GetInt("achievementNum");

        // Reporting is skipped unless the player is signed in, and the callback ignores the
        // result.
        if (GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated())
        {
            Social.ReportScore(achievementnum, ACHILEaderboardID,(bool success) => {});
        }
     
    }

    private void Awake()
    {
        PlayerScore.newHighScore = false;

        if (GamePreferences.GetMusicState() == 1)
        {
            AudioSource.PlayClipAtPoint(drawingClip, Camera.main.transform.position);
        }
    }

    public void ShowLeaderBoards()
    {
        Social.ShowLeaderboardUI();
    }

    void CheckTopPlayTheMusic()
    {
        if(GamePreferences.GetMusicState() == 1)
        {
            MusicController.instance.PlayMusic(true);
            musicBTN.image.sprite = musicIcons[0];
        }
        else
        {
            MusicController.instance.PlayMusic(false);
            musicBTN.image.sprite = musicIcons[1];
        }
    }

    public void StartGame()
    {
        // On the first start only, this opens the tutorial instead of loading Gameplay. It also
        // marks the tutorial as shown so the next press loads the game.
        if (PlayerPrefs.GetInt("TutorialShowed") == 0)
        {
            Instruction.SetBool("Open", true);
            FirstTimeStartGame.SetActive(true);
            PlayerPrefs.SetInt("TutorialShowed", 1);
        }
        else
        {
            GameManager.instance.gameStartedFromMainMenu = true;

            if (GamePreferences.GetMusicState() == 1)
            {
                AudioSource.PlayClipAtPoint(buttonClip, Camera.main.transform.position);
            }

            SceneFader.instance.LoadLevel("Gameplay");
        }
    }

    public void HighscoreMenu()
    {
        if (GamePreferences.GetMusicState() == 1)
        {
            AudioSource.PlayClipAtPoint(buttonClip, Camera.main.transform.position);
        }

        SceneFader.instance.LoadLevel("HighScore");
    }

    public void QuitGame()
    {
        // On the first quit (flag 0), the achievement check runs and quitted waits three seconds
        // of scaled time before quitting. Any value other than 0 or 1 does neither.
        if(PlayerPrefs.GetInt("quitAchievement") == 0)
        {
            AchievementController.instance.CheckQuitted();
            StartCoroutine(quitted());
        }
        else if(PlayerPrefs.GetInt("quitAchievement") == 1)
        {
            Application.Quit();
        }

        // The click sound plays in every branch, after the quit has been requested.
        if (GamePreferences.GetMusicState() == 1)
        {
            AudioSource.PlayClipAtPoint(buttonClip, Camera.main.transform.position);
        }

    }

    IEnumerator quitted()
    {
        yield return new WaitForSeconds(3f);
        Application.Quit();
    } 

    public void MusicButton()
    {
        // Only states 0 and 1 are handled; any other stored value leaves everything as it is.
        if (GamePreferences.GetMusicState() == 0)
        {
            GamePreferences.SetMusicState(1);
            MusicController.instance.PlayMusic(true);
            musicBTN.image.sprite = musicIcons[0];

            Camera.main.GetComponent<AudioListener>().enabled = true;
        }
        else if (GamePreferences.GetMusicState() == 1)
        {
            GamePreferences.SetMusicState(0);
            MusicController.instance.PlayMusic(false);
            musicBTN.image.sprite = musicIcons[1];
        }
    }
    public void Instructures()
    {
        if (GamePreferences.GetMusicState() == 1)
        {
            AudioSource.PlayClipAtPoint(buttonClip, Camera.main.transform.position);
        }
        // Counts how often the info screen is opened, then lets AchievementController check the
        // new total.
        int RTFM = PlayerPrefs.GetInt("RTFM");
        RTFM++;

        PlayerPrefs.SetInt("RTFM", RTFM);
        AchievementController.instance.CheckRTFM();        

        InfoAnim.SetBool("Open", true);
    }
    public void InstroBaack()
    {
        if (GamePreferences.GetMusicState() == 1)
        {
            AudioSource.PlayClipAtPoint(buttonClip, Camera.main.transform.position);
        }
        InfoAnim.SetBool("Open", false);
    }
    public void ShoppingButton()
    {
        if (GamePreferences.GetMusicState() == 1)
        {
            AudioSource.PlayClipAtPoint(buttonClip, Camera.main.transform.position);
        }
        SceneFader.instance.LoadLevel("Shopping");
    }

    public void InventoryButton()
    {
        if (GamePreferences.GetMusicState() == 1)
        {
            AudioSource.PlayClipAtPoint(buttonClip, Camera.main.transform.position);
        }

        SceneFader.instance.LoadLevel("Inventory");
    }

    void Update()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            // Pressing Back closes both panels once and skips the leaderboard refresh below.
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                InstroBaack();
                shopback();
                return;
            }
        }

        // No network or no Play Games sign-in disables the button. Alpha 150 instead of 255 greys
        // both images while keeping the same RGB.
        if (Application.internetReachability == NetworkReachability.NotReachable || GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated() == false)
        {
            LeaderboardImage.color = new Color32(51, 51, 51, 150);
            LeaderboardImage2.color = new Color32(51, 51, 51, 150);

            leaderbboardBTN.interactable = false;
            
        }
        else
        {
            LeaderboardImage.color = new Color32(51, 51, 51, 255);
            LeaderboardImage2.color = new Color32(51, 51, 51, 255);

            leaderbboardBTN.interactable = true;
        }

    }

    public void OnlineBtn()
    {
        // Flips the Open bool and plays the matching on or off clip through this object's
        // AudioSource, which the GameObject must have.
        if(OnlineAnim.GetBool("Open") == true)
        {
            OnlineAnim.SetBool("Open", false);
            if(GamePreferences.GetMusicState() == 1)
            {
                GetComponent<AudioSource>().clip = ToggleOffClip;
                GetComponent<AudioSource>().Play();
            }
        }
        else
        {
            OnlineAnim.SetBool("Open", true);
            if (GamePreferences.GetMusicState() == 1)
            {
                GetComponent<AudioSource>().clip = ToggleOnClip;
                GetComponent<AudioSource>().Play();
            }
        }
    }

    public void shopback()
    {
        if (GamePreferences.GetMusicState() == 1)
        {
            AudioSource.PlayClipAtPoint(buttonClip, Camera.main.transform.position);
        }
        // This only hides the panel. Update also calls it on Android Back even when the panel is
        // already hidden, playing the click each time.
        shoppingPanel.SetActive(false);
    }

    public void achievements()
    {
        if (GamePreferences.GetMusicState() == 1)
        {
            AudioSource.PlayClipAtPoint(buttonClip, Camera.main.transform.position);
        }
        SceneFader.instance.LoadLevel("Trophy");
    }

    public void Popalloon()
    {
        // Opens a store page outside the app.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.balloongame&hl=tr");
    }
}
