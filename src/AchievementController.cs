/*
 * Unlocks and announces one-time achievements whose progress counters and earned flags are stored
 * in PlayerPrefs. The static instance exposes the Check methods. Each one compares stored values
 * against a fixed threshold or condition. When the condition is met, it plays a chime, writes a
 * title into one of two text fields, raises the animator's "achievement" bool, adds one to the
 * persisted achievement count and usually writes a flag key. WaitToEndOfAnim then lowers the bool
 * and clears the text once the chime's length has passed in real time. Update checks one condition
 * itself, the upside-down device orientation. The first instance persists across scene loads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every announcing branch below repeats the same steps in the same order: optional chime, title
/// text, animator bool, coroutine start, count read-increment-write, flag write. A new achievement
/// should follow that sequence so the banner is cleared and the count stays in step with
/// PlayerPrefs.
/// </summary>
public class AchievementController : MonoBehaviour
{
    /// <summary>
    /// Set by the first instance to run Awake and left null until then. Code that reads it during
    /// another object's Awake can therefore see null, because Unity does not order Awake calls
    /// between objects.
    /// </summary>
    public static AchievementController instance;
    /// <summary>
    /// The animator's "achievement" bool shows the banner while true. Its update mode is switched
    /// to Normal by CheckCuriousAchievement and set back to UnscaledTime by WaitToEndOfAnim.
    /// </summary>
    [SerializeField]
    Animator anim;
    [SerializeField]
    AnimationClip animClip;
    /// <summary>
    /// Holds most titles. CheckPlayerEverything, CheckNoPencil and the 100 tier of the gotErased
    /// chain write to acNameLong instead. WaitToEndOfAnim clears both fields, so whichever one was
    /// used is emptied.
    /// </summary>
    [SerializeField]
    Text acName;
    [SerializeField]
    Text acNameLong;
    /// <summary>
    /// Serves both as the sound and as the banner's duration, because WaitToEndOfAnim waits for
    /// this clip's length. A longer clip keeps the title on screen longer.
    /// </summary>
    [SerializeField]
    AudioClip achievementClip;

    /// <summary>
    /// A static copy of the "achievementNum" PlayerPrefs key. Every awarding branch in this class
    /// reloads it from PlayerPrefs before incrementing, so PlayerPrefs is the real store. For
    /// example, if the stored value is 7, the branch reads 7, increments to 8 and saves 8.
    /// </summary>
    public static int achievementNum;


    /// <summary>
    /// Runs before any Start, so the duplicate check finishes before other scripts' Start methods
    /// can call into this object.
    /// </summary>
    void Awake()
    {
        makeSingleton();
    }

    private void makeSingleton()
    {
        // A second copy, such as one created when a scene holding this object loads again,
        // destroys its own GameObject. The first instance, its static reference and any coroutine
        // it is running are kept.
        if (instance != null)
            Destroy(gameObject);

        else
        {
            instance = this;
            // Unity applies DontDestroyOnLoad only to root GameObjects, so this object needs to
            // sit at the top of its hierarchy to survive scene changes.
            DontDestroyOnLoad(gameObject);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Polled every frame. The single & evaluates both sides, so the PlayerPrefs key is read on
        // every frame. A missing "thinkDifferent" key reads as 0, and once it is set to 1 below,
        // this branch cannot run again.
        if (Input.deviceOrientation == DeviceOrientation.PortraitUpsideDown & PlayerPrefs.GetInt("thinkDifferent") == 0)
        {
            // The music state gates only the sound. The banner, the count and the flag still
            // update when the value is anything other than 1.
            if (GamePreferences.GetMusicState() == 1)
                AudioSource.PlayClipAtPoint(achievementClip, Camera.main.transform.position);
            acName.text = "THINK OUTSIDE THE BOX ";
            anim.SetBool("achievement", true);
            // Started immediately after the bool is raised. The coroutine is the only code here
            // that lowers the bool again and empties the title, so leaving this call out would
            // keep the banner up.
            StartCoroutine(WaitToEndOfAnim());
            achievementNum = PlayerPrefs.GetInt("achievementNum");
            achievementNum++;
            PlayerPrefs.SetInt("achievementNum", achievementNum);
            // Written last. The orientation test above reads this key, which stops Update from
            // awarding the same achievement again on the following frames.
            PlayerPrefs.SetInt("thinkDifferent", 1);
        }

    }

    /// <summary>
    /// The guards are an else-if chain with exact equality on "finishedGame", so at most one tier
    /// fires per call, and only when the counter is exactly 25, 50 or 100. For example,
    /// finishedGame 50 with finishedGame50 at 0 shows "A FRIEND OF JACK", while a value of 51
    /// matches no tier.
    /// </summary>
    public void CheckFinishedGame()
    {
        if (PlayerPrefs.GetInt("finishedGame") == 25 && PlayerPrefs.GetInt("finishedGame25") == 0)
        {
            if (GamePreferences.GetMusicState() == 1)
                AudioSource.PlayClipAtPoint(achievementClip, Camera.main.transform.position);
            acName.text = "ACQUAINTANCE ";
            anim.SetBool("achievement", true);
            StartCoroutine(WaitToEndOfAnim());
            achievementNum = PlayerPrefs.GetInt("achievementNum");
            achievementNum++;
            PlayerPrefs.SetInt("achievementNum", achievementNum);
            // The tier flag blocks this tier on later calls, even if "finishedGame" stays at 25.
            PlayerPrefs.SetInt("finishedGame25", 1);
        }
        else if (PlayerPrefs.GetInt("finishedGame") == 50 && PlayerPrefs.GetInt("finishedGame50") == 0)
        {
            if (GamePreferences.GetMusicState() == 1)
                AudioSource.PlayClipAtPoint(achievementClip, Camera.main.transform.position);
            acName.text = "A FRIEND OF JACK";
            anim.SetBool("achievement", true);
            StartCoroutine(WaitToEndOfAnim());
            achievementNum = PlayerPrefs.GetInt("achievementNum");
            achievementNum++;
            PlayerPrefs.SetInt("achievementNum", achievementNum);
            PlayerPrefs.SetInt("finishedGame50", 1);

        }
        else if (PlayerPrefs.GetInt("finishedGame") == 100 && PlayerPrefs.GetInt("finishedGame100") == 0)
        {
            if (GamePreferences.GetMusicState() == 1)
                AudioSource.PlayClipAtPoint(achievementClip, Camera.main.transform.position);
            acName.text = "BFF";
            anim.SetBool("achievement", true);
            StartCoroutine(WaitToEndOfAnim());
            achievementNum = PlayerPrefs.GetInt("achievementNum");
            achievementNum++;
            PlayerPrefs.SetInt("achievementNum", achievementNum);
            PlayerPrefs.SetInt("finishedGame100", 1);

        }

    }

    /// <summary>
    /// The guard requires all three ownership keys to equal 1. It reads only those keys and not
    /// "knightAchievement", so how often this method awards is up to its caller.
    /// </summary>
    internal void CheckKnight()
    {
        if (PlayerPrefs.GetInt("SwordOwned") == 1 && PlayerPrefs.GetInt("ArmorOwned") == 1 && PlayerPrefs.GetInt("sakalOwned") == 1 )
        {
            if (GamePreferences.GetMusicState() == 1)
                AudioSource.PlayClipAtPoint(achievementClip, Camera.main.transform.position);
            acName.text = "Yabba-Dabba-Doo";
            anim.SetBool("achievement", true);
            StartCoroutine(WaitToEndOfAnim());
            achievementNum = PlayerPrefs.GetInt("achievementNum");
            achievementNum++;
            PlayerPrefs.SetInt("achievementNum", achievementNum);
            // Written for other code to read. This method's guard does not check it.
            PlayerPrefs.SetInt("knightAchievement", 1);
        }
    }

    /// <summary>
    /// Follows the same pattern as CheckKnight, with a different trio of owned items and
    /// "NiguAchievement" as the flag it writes.
    /// </summary>
    public void CheckNigu()
    {
        if (PlayerPrefs.GetInt("NecklaceOwned") == 1 && PlayerPrefs.GetInt("ThugGearOwned") == 1 && PlayerPrefs.GetInt("RadioOwned") == 1)
        {
            if (GamePreferences.GetMusicState() == 1)
                AudioSource.PlayClipAtPoint(achievementClip, Camera.main.transform.position);
            acName.text = "Thug's life";
            anim.SetBool("achievement", true);
            StartCoroutine(WaitToEndOfAnim());
            achievementNum = PlayerPrefs.GetInt("achievementNum");
            achievementNum++;
            PlayerPrefs.SetInt("achievementNum", achievementNum);
            PlayerPrefs.SetInt("NiguAchievement", 1);
        }
    }

    /// <summary>
    /// Requires all of "HornOwned", "TridentOwned" and "TailOwned" to equal 1. It writes
    /// "DevilAchievement" but does not check it.
    /// </summary>
    public void CheckDevil()
    {
        if (PlayerPrefs.GetInt("HornOwned") == 1 && PlayerPrefs.GetInt("TridentOwned") == 1 && PlayerPrefs.GetInt("TailOwned") == 1)
        {
            if (GamePreferences.GetMusicState() == 1)
                AudioSource.PlayClipAtPoint(achievementClip, Camera.main.transform.position);
            acName.text = "Devil In I";
            anim.SetBool("achievement", true);
            StartCoroutine(WaitToEndOfAnim());
            achievementNum = PlayerPrefs.GetInt("achievementNum");
            achievementNum++;
            PlayerPrefs.SetInt("achievementNum", achievementNum);
            PlayerPrefs.SetInt("DevilAchievement", 1);
        }
    }

    /// <summary>
    /// Requires all of "PointedHatOwned", "WizardStuffOwned" and "CloakOwned" to equal 1. It writes
    /// "WizardAchievement" but does not check it.
    /// </summary>
    public void CheckWizard()
    {
        if (PlayerPrefs.GetInt("PointedHatOwned") == 1 && PlayerPrefs.GetInt("WizardStuffOwned") == 1 && PlayerPrefs.GetInt("CloakOwned") == 1)
        {
            if (GamePreferences.GetMusicState() == 1)
                AudioSource.PlayClipAtPoint(achievementClip, Camera.main.transform.position);
            acName.text = "Abracadabra";
            anim.SetBool("achievement", true);
            StartCoroutine(WaitToEndOfAnim());
            achievementNum = PlayerPrefs.GetInt("achievementNum");
            achievementNum++;
            PlayerPrefs.SetInt("achievementNum", achievementNum);
            PlayerPrefs.SetInt("WizardAchievement", 1);
        }
    }

    /// <summary>
    /// Requires all of "HaloOwned", "MagicWandOwned" and "WingOwned" to equal 1. It writes
    /// "AngelAchievement" but does not check it.
    /// </summary>
    public void CheckAngel()
    {
        if (PlayerPrefs.GetInt("HaloOwned") == 1 && PlayerPrefs.GetInt("MagicWandOwned") == 1 && PlayerPrefs.GetInt("WingOwned") == 1)
        {
            if (GamePreferences.GetMusicState() == 1)
                AudioSource.PlayClipAtPoint(achievementClip, Camera.main.transform.position);
            acName.text = "STAIRWAY TO HEAVEN";
            anim.SetBool("achievement", true);
            StartCoroutine(WaitToEndOfAnim());
            achievementNum = PlayerPrefs.GetInt("achievementNum");
            achievementNum++;
            PlayerPrefs.SetInt("achievementNum", achievementNum);
            PlayerPrefs.SetInt("AngelAchievement", 1);
        }
    }



    /// <summary>
    /// The "Popalloon" key is both the condition and the flag. The first call awards, because a
    /// missing key reads 0, and every later call is skipped.
    /// </summary>
    public void CheckPopalloon()
    {
        if (PlayerPrefs.GetInt("Popalloon") == 0)
        {
            if (GamePreferences.GetMusicState() == 1)
                AudioSource.PlayClipAtPoint(achievementClip, Camera.main.transform.position);
            acName.text = "Popalloon!";
            anim.SetBool("achievement", true);
            StartCoroutine(WaitToEndOfAnim());
            achievementNum = PlayerPrefs.GetInt("achievementNum");
            achievementNum++;
            PlayerPrefs.SetInt("achievementNum", achievementNum);
            PlayerPrefs.SetInt("Popalloon", 1);
        }
    }

    /// <summary>
    /// Requires the item to be owned and the flag to be unset. The achievement is awarded once, on
    /// the first call after "GoldenJackOwned" becomes 1.
    /// </summary>
    public void CheckGoldenJack()
    {
        if(PlayerPrefs.GetInt("GoldenJackOwned") == 1 && PlayerPrefs.GetInt("GoldenJackAchievement") == 0)
        {
            if (GamePreferences.GetMusicState() == 1)
                AudioSource.PlayClipAtPoint(achievementClip, Camera.main.transform.position);
            acName.text = "AND THE OSCAR GOES TO...";
            anim.SetBool("achievement", true);
            StartCoroutine(WaitToEndOfAnim());
            achievementNum = PlayerPrefs.GetInt("achievementNum");
            achievementNum++;
            PlayerPrefs.SetInt("achievementNum", achievementNum);
            PlayerPrefs.SetInt("GoldenJackAchievement", 1);
        }
    }

    /// <summary>
    /// Awards only when "newHighScore" is exactly 10 at the time of the call. If the counter moves
    /// past 10 between calls, this method will not award.
    /// </summary>
    public void Checknewhighscore()
    {
        if (PlayerPrefs.GetInt("newHighScore") == 10 && PlayerPrefs.GetInt("newHighScoreAchievement") == 0)
        {
            if (GamePreferences.GetMusicState() == 1)
                AudioSource.PlayClipAtPoint(achievementClip, Camera.main.transform.position);
            acName.text = "CONTINUOUS IMPROVEMENT";
            anim.SetBool("achievement", true);
            StartCoroutine(WaitToEndOfAnim());
            achievementNum = PlayerPrefs.GetInt("achievementNum");
            achievementNum++;
            PlayerPrefs.SetInt("achievementNum", achievementNum);
            PlayerPrefs.SetInt("newHighScoreAchievement", 1);
        }
    }

    /// <summary>
    /// Uses the same self-flagging pattern as CheckPopalloon, with the single key "LumberJack".
    /// </summary>
    public void CheckLumberJack()
    {
        if (PlayerPrefs.GetInt("LumberJack") == 0)
        {
            if (GamePreferences.GetMusicState() == 1)
                AudioSource.PlayClipAtPoint(achievementClip, Camera.main.transform.position);
            acName.text = "Lumber Jack";
            anim.SetBool("achievement", true);
            StartCoroutine(WaitToEndOfAnim());
            achievementNum = PlayerPrefs.GetInt("achievementNum");
            achievementNum++;
            PlayerPrefs.SetInt("achievementNum", achievementNum);
            PlayerPrefs.SetInt("LumberJack", 1);
        }
    }


    /// <summary>
    /// Awards when "highScoreTouch" is exactly 3 and the flag is unset. The single &amp; means both
    /// keys are always read.
    /// </summary>
    public void CheckHighScoreToucher()
    {
        if (PlayerPrefs.GetInt("highScoreTouch") == 3 & PlayerPrefs.GetInt("highScoreTouchAchievement") == 0)
        {
            if (GamePreferences.GetMusicState() == 1)
                AudioSource.PlayClipAtPoint(achievementClip, Camera.main.transform.position);
            acName.text = "WHAT'RE YOU DOING?";
            anim.SetBool("achievement", true);
            StartCoroutine(WaitToEndOfAnim());
            achievementNum = PlayerPrefs.GetInt("achievementNum");
            achievementNum++;
            PlayerPrefs.SetInt("achievementNum", achievementNum);
            PlayerPrefs.SetInt("highScoreTouchAchievement", 1);
        }
    }

    /// <summary>
    /// Checks the flag first, then requires "21pencil" to equal 1. With &amp;&amp;, the second read
    /// is skipped once the achievement has been earned.
    /// </summary>
    public void PencilBlackJack()
    {
        if (PlayerPrefs.GetInt("21pencilAchievement") == 0 && PlayerPrefs.GetInt("21pencil") == 1)
        {
            if (GamePreferences.GetMusicState() == 1)
                AudioSource.PlayClipAtPoint(achievementClip, Camera.main.transform.position);
            acName.text = "BLACK JACK";
            anim.SetBool("achievement", true);
            StartCoroutine(WaitToEndOfAnim());
            achievementNum = PlayerPrefs.GetInt("achievementNum");
            achievementNum++;
            PlayerPrefs.SetInt("achievementNum", achievementNum);
            PlayerPrefs.SetInt("21pencilAchievement", 1);
        }
    }


    /// <summary>
    /// Requires all three played-difficulty keys to be 1 and "PlayedEverything" to be 0. It checks
    /// and writes its own flag, so it awards once.
    /// </summary>
    public void CheckPlayerEverything()
    {
        if (PlayerPrefs.GetInt("playedEasy") == 1 && PlayerPrefs.GetInt("playedMedium") == 1 && PlayerPrefs.GetInt("playedHard") == 1 && PlayerPrefs.GetInt("PlayedEverything") == 0)
        {
            if (GamePreferences.GetMusicState() == 1)
                AudioSource.PlayClipAtPoint(achievementClip, Camera.main.transform.position);
            // Goes into the long field, because this title is longer than the others.
            acNameLong.text = "HARDER, BETTER, FASTER, STRONGER";
            anim.SetBool("achievement", true);
            StartCoroutine(WaitToEndOfAnim());
            achievementNum = PlayerPrefs.GetInt("achievementNum");
            achievementNum++;
            PlayerPrefs.SetInt("achievementNum", achievementNum);
            PlayerPrefs.SetInt("PlayedEverything", 1);
        }
    }

    /// <summary>
    /// Awards when "reincarnation" is exactly 50. The flag key is the literal
    /// "reincarnitionAchievement", and any other code reading this flag must use that exact string.
    /// </summary>
    public void CheckReincarnation()
    {
        if (PlayerPrefs.GetInt("reincarnation") == 50 & PlayerPrefs.GetInt("reincarnitionAchievement") == 0)
        {
            if (GamePreferences.GetMusicState() == 1)
                AudioSource.PlayClipAtPoint(achievementClip, Camera.main.transform.position);
            acName.text = "REINCARNATION";
            anim.SetBool("achievement", true);
            StartCoroutine(WaitToEndOfAnim());
            achievementNum = PlayerPrefs.GetInt("achievementNum");
            achievementNum++;
            PlayerPrefs.SetInt("achievementNum", achievementNum);
            PlayerPrefs.SetInt("reincarnitionAchievement", 1);
        }

    }

    /// <summary>
    /// Awards when "pauseresume" is exactly 5 and "pauseresumeAchievement" is still 0.
    /// </summary>
    public void CheckPR()
    {
        if (PlayerPrefs.GetInt("pauseresume") == 5 & PlayerPrefs.GetInt("pauseresumeAchievement") == 0)
        {
            if (GamePreferences.GetMusicState() == 1)
                AudioSource.PlayClipAtPoint(achievementClip, Camera.main.transform.position);
            acName.text = "BUSINESSMAN";
            anim.SetBool("achievement", true);
            StartCoroutine(WaitToEndOfAnim());
            achievementNum = PlayerPrefs.GetInt("achievementNum");
            achievementNum++;
            PlayerPrefs.SetInt("achievementNum", achievementNum);
            PlayerPrefs.SetInt("pauseresumeAchievement", 1);
        }

    }

    /// <summary>
    /// The only condition is "resetted" equal to 1. No flag is read or written here, so how often
    /// this awards is controlled by the caller.
    /// </summary>
    public void CheckResetted()
    {
        
        if (PlayerPrefs.GetInt("resetted") == 1)
        {
            if (GamePreferences.GetMusicState() == 1)
                AudioSource.PlayClipAtPoint(achievementClip, Camera.main.transform.position);
            acName.text = "START FROM SCRATCH ";
            anim.SetBool("achievement", true);
            StartCoroutine(WaitToEndOfAnim());
            achievementNum = PlayerPrefs.GetInt("achievementNum");
            achievementNum++;
            PlayerPrefs.SetInt("achievementNum", achievementNum);
        }
    }

    /// <summary>
    /// No condition at all. Every call announces and adds one to the count. It writes
    /// "quitAchievement" for other code to test.
    /// </summary>
    public void CheckQuitted()
    {
        if (GamePreferences.GetMusicState() == 1)
            AudioSource.PlayClipAtPoint(achievementClip, Camera.main.transform.position);
        acName.text = "Manners Maketh Man";
        anim.SetBool("achievement", true);
        StartCoroutine(WaitToEndOfAnim());
        achievementNum = PlayerPrefs.GetInt("achievementNum");
        achievementNum++;
        PlayerPrefs.SetInt("achievementNum", achievementNum);
        PlayerPrefs.SetInt("quitAchievement", 1);
    }

    /// <summary>
    /// Guarded by its own flag, so it awards once.
    /// </summary>
    public void CheckCuriousAchievement()
    {
        if (PlayerPrefs.GetInt("CuriousAchievement") == 0)
        {
            // Switches the animator to scaled game time for this banner only. WaitToEndOfAnim sets
            // the mode back to UnscaledTime when the chime's length has elapsed.
            anim.updateMode = AnimatorUpdateMode.Normal;
            if (GamePreferences.GetMusicState() == 1)
                AudioSource.PlayClipAtPoint(achievementClip, Camera.main.transform.position);
            acName.text = "Curious as a cat";
            anim.SetBool("achievement", true);
            StartCoroutine(WaitToEndOfAnim());
            achievementNum = PlayerPrefs.GetInt("achievementNum");
            achievementNum++;
            PlayerPrefs.SetInt("achievementNum", achievementNum);
            PlayerPrefs.SetInt("CuriousAchievement", 1);
        }
    }

    /// <summary>
    /// Requires "nopencil" to be 1 and its own flag to be 0. The title goes into the long field.
    /// </summary>
    public void CheckNoPencil()
    {
        if (PlayerPrefs.GetInt("nopencil") == 1 && PlayerPrefs.GetInt("nopencilAchievement") == 0)
        {
            if (GamePreferences.GetMusicState() == 1)
                AudioSource.PlayClipAtPoint(achievementClip, Camera.main.transform.position);
            acNameLong.text = "ROVER, WANDERER, NOMAD, VAGABOND";
            anim.SetBool("achievement", true);
            StartCoroutine(WaitToEndOfAnim());
            achievementNum = PlayerPrefs.GetInt("achievementNum");
            achievementNum++;
            PlayerPrefs.SetInt("achievementNum", achievementNum);
            PlayerPrefs.SetInt("nopencilAchievement", 1);
        }
    }

    /// <summary>
    /// No condition and no flag. Every call announces and increments the count, so repeats depend
    /// on the caller.
    /// </summary>
    public void CheckCat()
    {
        if (GamePreferences.GetMusicState() == 1)
            AudioSource.PlayClipAtPoint(achievementClip, Camera.main.transform.position);
        acName.text = "NOW I'M A CAT";
        anim.SetBool("achievement", true);
        StartCoroutine(WaitToEndOfAnim());
        achievementNum = PlayerPrefs.GetInt("achievementNum");
        achievementNum++;
        PlayerPrefs.SetInt("achievementNum", achievementNum);

    }

    /// <summary>
    /// Requires "100pencil" to be 1 and "100pencilAchievement" to be 0.
    /// </summary>
    public void Pencil()
    {
        if (PlayerPrefs.GetInt("100pencil") == 1 && PlayerPrefs.GetInt("100pencilAchievement") == 0)
        {
            if (GamePreferences.GetMusicState() == 1)
                AudioSource.PlayClipAtPoint(achievementClip, Camera.main.transform.position);
            acName.text = "STICK TO THE PLAN";
            anim.SetBool("achievement", true);
            StartCoroutine(WaitToEndOfAnim());
            achievementNum = PlayerPrefs.GetInt("achievementNum");
            achievementNum++;
            PlayerPrefs.SetInt("achievementNum", achievementNum);
            PlayerPrefs.SetInt("100pencilAchievement", 1);
        }
    }


    /// <summary>
    /// The condition key is the literal string "100000", which must hold 1. The flag is
    /// "100000Achievement".
    /// </summary>
    public void Check100000()
    {
        if (PlayerPrefs.GetInt("100000") == 1 && PlayerPrefs.GetInt("100000Achievement") == 0)
        {
            if (GamePreferences.GetMusicState() == 1)
                AudioSource.PlayClipAtPoint(achievementClip, Camera.main.transform.position);
            acName.text = "JACK MASTER";
            anim.SetBool("achievement", true);
            StartCoroutine(WaitToEndOfAnim());
            achievementNum = PlayerPrefs.GetInt("achievementNum");
            achievementNum++;
            PlayerPrefs.SetInt("achievementNum", achievementNum);
            PlayerPrefs.SetInt("100000Achievement", 1);
        }
    }


    /// <summary>
    /// Two branches read the same "RTFM" counter. A value of 1 awards the first achievement if its
    /// flag is unset. A value of 3 awards the second if "Dumb" is 0. A value of 2, or 1 after the
    /// first flag is set, matches neither.
    /// </summary>
    public void CheckRTFM()
    {
        if (PlayerPrefs.GetInt("RTFMAchievement") == 0 && PlayerPrefs.GetInt("RTFM") == 1)
        {
            if (GamePreferences.GetMusicState() == 1)
                AudioSource.PlayClipAtPoint(achievementClip, Camera.main.transform.position);
            acName.text = "RTFM";
            anim.SetBool("achievement", true);
            StartCoroutine(WaitToEndOfAnim());
            achievementNum = PlayerPrefs.GetInt("achievementNum");
            achievementNum++;
            PlayerPrefs.SetInt("achievementNum", achievementNum);
            PlayerPrefs.SetInt("RTFMAchievement", 1);
        }
        else if (PlayerPrefs.GetInt("RTFM") == 3 && PlayerPrefs.GetInt("Dumb") == 0)
        {
            if (GamePreferences.GetMusicState() == 1)
                AudioSource.PlayClipAtPoint(achievementClip, Camera.main.transform.position);
            acName.text = "IT’S NOT ROCKET SCIENCE";
            anim.SetBool("achievement", true);
            StartCoroutine(WaitToEndOfAnim());
            achievementNum = PlayerPrefs.GetInt("achievementNum");
            achievementNum++;
            PlayerPrefs.SetInt("achievementNum", achievementNum);
            PlayerPrefs.SetInt("Dumb", 1);
        }
    }


    /// <summary>
    /// Self-guarded by "tonAchievement", so the first call awards and later calls are skipped.
    /// </summary>
    public void CheckTon()
    {
        if (PlayerPrefs.GetInt("tonAchievement") == 0)
        {
            if (GamePreferences.GetMusicState() == 1)
                AudioSource.PlayClipAtPoint(achievementClip, Camera.main.transform.position);
            acName.text = "TONMEISTER";
            anim.SetBool("achievement", true);
            StartCoroutine(WaitToEndOfAnim());
            achievementNum = PlayerPrefs.GetInt("achievementNum");
            achievementNum++;
            PlayerPrefs.SetInt("achievementNum", achievementNum);
            PlayerPrefs.SetInt("tonAchievement", 1);
        }
    }

    /// <summary>
    /// Awards when "landed" is exactly 500. It writes "landedAchievement" but does not read it, so
    /// it awards again on any call made while the counter still equals 500.
    /// </summary>
    public void CheckLanded()
    {
        if (PlayerPrefs.GetInt("landed") == 500)
        {
            if (GamePreferences.GetMusicState() == 1)
                AudioSource.PlayClipAtPoint(achievementClip, Camera.main.transform.position);
            acName.text = "THE EAGLE HAS LANDED";
            // The flag is written before the banner is raised rather than at the end. Since
            // nothing in this method reads it, the order has no effect here.
            PlayerPrefs.SetInt("landedAchievement", 1);
            anim.SetBool("achievement", true);
            StartCoroutine(WaitToEndOfAnim());
            achievementNum = PlayerPrefs.GetInt("achievementNum");
            achievementNum++;
            PlayerPrefs.SetInt("achievementNum", achievementNum);
        }
    }

    /// <summary>
    /// Holds three independent if/else-if chains, for "gotErased", "dived" and "rised". Each chain
    /// awards at most one tier, but all three can fire in one call. For example, gotErased 5 and
    /// dived 10 with their flags unset awards two achievements. acName is overwritten with the
    /// second title, two coroutines start and the count rises by two.
    /// </summary>
    public void CheckAchievement()
    {
        if (PlayerPrefs.GetInt("gotErased") == 5 & PlayerPrefs.GetInt("gotErased5") == 0)
        {
            if (GamePreferences.GetMusicState() == 1)
                AudioSource.PlayClipAtPoint(achievementClip, Camera.main.transform.position);
            acName.text = "AM I A MISTAKE?";
            anim.SetBool("achievement", true);
            StartCoroutine(WaitToEndOfAnim());
            achievementNum = PlayerPrefs.GetInt("achievementNum");
            achievementNum++;
            PlayerPrefs.SetInt("achievementNum", achievementNum);
            PlayerPrefs.SetInt("gotErased5", 1);
        }
        else if (PlayerPrefs.GetInt("gotErased") == 10 & PlayerPrefs.GetInt("gotErased10") == 0)
        {
            if (GamePreferences.GetMusicState() == 1)
                AudioSource.PlayClipAtPoint(achievementClip, Camera.main.transform.position);
            acName.text = "GHOST DUSTERS ";
            anim.SetBool("achievement", true);
            StartCoroutine(WaitToEndOfAnim());
            achievementNum = PlayerPrefs.GetInt("achievementNum");
            achievementNum++;
            PlayerPrefs.SetInt("achievementNum", achievementNum);
            PlayerPrefs.SetInt("gotErased10", 1);
        }
        else if (PlayerPrefs.GetInt("gotErased") == 25 & PlayerPrefs.GetInt("gotErased25") == 0)
        {
            if (GamePreferences.GetMusicState() == 1)
                AudioSource.PlayClipAtPoint(achievementClip, Camera.main.transform.position);
            acName.text = "GOTTA CATCH’EM ALL";
            anim.SetBool("achievement", true);
            StartCoroutine(WaitToEndOfAnim());
            achievementNum = PlayerPrefs.GetInt("achievementNum");
            achievementNum++;
            PlayerPrefs.SetInt("achievementNum", achievementNum);
            PlayerPrefs.SetInt("gotErased25", 1);
        }
        else if (PlayerPrefs.GetInt("gotErased") == 50 & PlayerPrefs.GetInt("gotErased50") == 0)
        {
            if (GamePreferences.GetMusicState() == 1)
                AudioSource.PlayClipAtPoint(achievementClip, Camera.main.transform.position);
            acName.text = "ERADICATED";
            anim.SetBool("achievement", true);
            StartCoroutine(WaitToEndOfAnim());
            achievementNum = PlayerPrefs.GetInt("achievementNum");
            achievementNum++;
            PlayerPrefs.SetInt("achievementNum", achievementNum);
            PlayerPrefs.SetInt("gotErased50", 1);
        }
        else if (PlayerPrefs.GetInt("gotErased") == 100 & PlayerPrefs.GetInt("gotErased100") == 0)
        {
            if (GamePreferences.GetMusicState() == 1)
                AudioSource.PlayClipAtPoint(achievementClip, Camera.main.transform.position);
            // The 100 tier writes to the long field. If another chain fires later in the same
            // call, acName can also be set, and both fields then show text.
            acNameLong.text = "ETERNAL SUNSHINE OF THE SPOTLESS JACK";
            anim.SetBool("achievement", true);
            StartCoroutine(WaitToEndOfAnim());
            achievementNum = PlayerPrefs.GetInt("achievementNum");
            achievementNum++;
            PlayerPrefs.SetInt("achievementNum", achievementNum);
            PlayerPrefs.SetInt("gotErased100", 1);
        }


        // Evaluated whether or not the gotErased chain fired, because this is a new if rather than
        // an else-if.
        if (PlayerPrefs.GetInt("dived") == 5 & PlayerPrefs.GetInt("dived5") == 0)
        {
            if (GamePreferences.GetMusicState() == 1)
                AudioSource.PlayClipAtPoint(achievementClip, Camera.main.transform.position);
            acName.text = "OOPS I SLIPPED AGAIN";
            anim.SetBool("achievement", true);
            StartCoroutine(WaitToEndOfAnim());
            achievementNum = PlayerPrefs.GetInt("achievementNum");
            achievementNum++;
            PlayerPrefs.SetInt("achievementNum", achievementNum);
            PlayerPrefs.SetInt("dived5", 1);
        }
        else if (PlayerPrefs.GetInt("dived") == 10 & PlayerPrefs.GetInt("dived10") == 0)
        {
            if (GamePreferences.GetMusicState() == 1)
                AudioSource.PlayClipAtPoint(achievementClip, Camera.main.transform.position);
            acName.text = "THE FALLING DEAD";
            anim.SetBool("achievement", true);
            StartCoroutine(WaitToEndOfAnim());
            achievementNum = PlayerPrefs.GetInt("achievementNum");
            achievementNum++;
            PlayerPrefs.SetInt("achievementNum", achievementNum);
            PlayerPrefs.SetInt("dived10", 1);
        }
        else if (PlayerPrefs.GetInt("dived") == 25 & PlayerPrefs.GetInt("dived25") == 0)
        {
            if (GamePreferences.GetMusicState() == 1)
                AudioSource.PlayClipAtPoint(achievementClip, Camera.main.transform.position);
            acName.text = "DOWN SYNDROME";
            anim.SetBool("achievement", true);
            StartCoroutine(WaitToEndOfAnim());
            achievementNum = PlayerPrefs.GetInt("achievementNum");
            achievementNum++;
            PlayerPrefs.SetInt("achievementNum", achievementNum);
            PlayerPrefs.SetInt("dived25", 1);
        }
        else if (PlayerPrefs.GetInt("dived") == 50 & PlayerPrefs.GetInt("dived50") == 0)
        {
            if (GamePreferences.GetMusicState() == 1)
                AudioSource.PlayClipAtPoint(achievementClip, Camera.main.transform.position);
            acName.text = "GRAVEITY";
            anim.SetBool("achievement", true);
            StartCoroutine(WaitToEndOfAnim());
            achievementNum = PlayerPrefs.GetInt("achievementNum");
            achievementNum++;
            PlayerPrefs.SetInt("achievementNum", achievementNum);
            PlayerPrefs.SetInt("dived50", 1);
        }
        else if (PlayerPrefs.GetInt("dived") == 100 & PlayerPrefs.GetInt("dived100") == 0)
        {
            if (GamePreferences.GetMusicState() == 1)
                AudioSource.PlayClipAtPoint(achievementClip, Camera.main.transform.position);
            acName.text = "HOLY DIVER";
            anim.SetBool("achievement", true);
            StartCoroutine(WaitToEndOfAnim());
            achievementNum = PlayerPrefs.GetInt("achievementNum");
            achievementNum++;
            PlayerPrefs.SetInt("achievementNum", achievementNum);
            PlayerPrefs.SetInt("dived100", 1);
        }


        // The third independent chain, with the same thresholds: 5, 10, 25, 50 and 100.
        if (PlayerPrefs.GetInt("rised") == 5 & PlayerPrefs.GetInt("rised5") == 0)
        {
            if (GamePreferences.GetMusicState() == 1)
                AudioSource.PlayClipAtPoint(achievementClip, Camera.main.transform.position);
            acName.text = "THAT ESCALATED QUICKLY";
            anim.SetBool("achievement", true);
            StartCoroutine(WaitToEndOfAnim());
            achievementNum = PlayerPrefs.GetInt("achievementNum");
            achievementNum++;
            PlayerPrefs.SetInt("achievementNum", achievementNum);
            PlayerPrefs.SetInt("rised5", 1);
        }
        else if (PlayerPrefs.GetInt("rised") == 10 & PlayerPrefs.GetInt("rised10") == 0)
        {
            if (GamePreferences.GetMusicState() == 1)
                AudioSource.PlayClipAtPoint(achievementClip, Camera.main.transform.position);
            acName.text = "HI-JACKED";
            anim.SetBool("achievement", true);
            StartCoroutine(WaitToEndOfAnim());
            achievementNum = PlayerPrefs.GetInt("achievementNum");
            achievementNum++;
            PlayerPrefs.SetInt("achievementNum", achievementNum);
            PlayerPrefs.SetInt("rised10", 1);
        }
        else if (PlayerPrefs.GetInt("rised") == 25 & PlayerPrefs.GetInt("rised25") == 0)
        {
            if (GamePreferences.GetMusicState() == 1)
                AudioSource.PlayClipAtPoint(achievementClip, Camera.main.transform.position);
            acName.text = "EYE IN THE SKY";
            anim.SetBool("achievement", true);
            StartCoroutine(WaitToEndOfAnim());
            achievementNum = PlayerPrefs.GetInt("achievementNum");
            achievementNum++;
            PlayerPrefs.SetInt("achievementNum", achievementNum);
            PlayerPrefs.SetInt("rised25", 1);
        }
        else if (PlayerPrefs.GetInt("rised") == 50 & PlayerPrefs.GetInt("rised50") == 0)
        {
            if (GamePreferences.GetMusicState() == 1)
                AudioSource.PlayClipAtPoint(achievementClip, Camera.main.transform.position);
            acName.text = "UPTOWN MADNESS";
            anim.SetBool("achievement", true);
            StartCoroutine(WaitToEndOfAnim());
            achievementNum = PlayerPrefs.GetInt("achievementNum");
            achievementNum++;
            PlayerPrefs.SetInt("achievementNum", achievementNum);
            PlayerPrefs.SetInt("rised50", 1);
        }
        else if (PlayerPrefs.GetInt("rised") == 100 & PlayerPrefs.GetInt("rised100") == 0)
        {
            if (GamePreferences.GetMusicState() == 1)
                AudioSource.PlayClipAtPoint(achievementClip, Camera.main.transform.position);
            acName.text = "RISE AND SHINE";
            anim.SetBool("achievement", true);
            StartCoroutine(WaitToEndOfAnim());
            achievementNum = PlayerPrefs.GetInt("achievementNum");
            achievementNum++;
            PlayerPrefs.SetInt("achievementNum", achievementNum);
            PlayerPrefs.SetInt("rised100", 1);
        }

    }



    /// <summary>
    /// Waits in real time, so a paused or slowed Time.timeScale does not stretch the banner. When
    /// several coroutines overlap, the first to finish lowers the shared bool and clears both texts
    /// for all of them.
    /// </summary>
    IEnumerator WaitToEndOfAnim()
    {
        // Throws if achievementClip is not assigned, in which case the banner would never be
        // cleared.
        yield return new WaitForSecondsRealtime(achievementClip.length);
        anim.SetBool("achievement", false);
        acNameLong.text = string.Empty;
        acName.text = string.Empty;
        // Set unconditionally after every banner. This restores unscaled timing after
        // CheckCuriousAchievement's switch to Normal.
        anim.updateMode = AnimatorUpdateMode.UnscaledTime;
    }

    /// <summary>
    /// No guard. Every call announces and increments the count. The caller can test
    /// "SlowMotionAchievement" to avoid repeats.
    /// </summary>
    internal void CheckSlowMotion()
    {
        if (GamePreferences.GetMusicState() == 1)
            AudioSource.PlayClipAtPoint(achievementClip, Camera.main.transform.position);
        acName.text = "E=MC2";
        anim.SetBool("achievement", true);
        StartCoroutine(WaitToEndOfAnim());
        achievementNum = PlayerPrefs.GetInt("achievementNum");
        achievementNum++;
        PlayerPrefs.SetInt("achievementNum", achievementNum);
        PlayerPrefs.SetInt("SlowMotionAchievement", 1);
    }

    /// <summary>
    /// No guard, so the caller decides when to call. Writes "LadderJackAchievement".
    /// </summary>
    internal void CheckLadderJack()
    {
        if (GamePreferences.GetMusicState() == 1)
            AudioSource.PlayClipAtPoint(achievementClip, Camera.main.transform.position);
        acName.text = "Sirens On";
        anim.SetBool("achievement", true);
        StartCoroutine(WaitToEndOfAnim());
        achievementNum = PlayerPrefs.GetInt("achievementNum");
        achievementNum++;
        PlayerPrefs.SetInt("achievementNum", achievementNum);
        PlayerPrefs.SetInt("LadderJackAchievement", 1);
    }

    /// <summary>
    /// No guard. Writes "ParatrooperAchievement" after announcing "Airborne".
    /// </summary>
    internal void CheckParachute()
    {
        if (GamePreferences.GetMusicState() == 1)
            AudioSource.PlayClipAtPoint(achievementClip, Camera.main.transform.position);
        acName.text = "Airborne";
        anim.SetBool("achievement", true);
        StartCoroutine(WaitToEndOfAnim());
        achievementNum = PlayerPrefs.GetInt("achievementNum");
        achievementNum++;
        PlayerPrefs.SetInt("achievementNum", achievementNum);
        PlayerPrefs.SetInt("ParatrooperAchievement", 1);
    }

    /// <summary>
    /// No guard. Writes "PencilcaseAchievement" after the count is saved.
    /// </summary>
    internal void CheckPencilCase()
    {
        if (GamePreferences.GetMusicState() == 1)
            AudioSource.PlayClipAtPoint(achievementClip, Camera.main.transform.position);
        acName.text = "Keeper of the pencils";
        anim.SetBool("achievement", true);
        StartCoroutine(WaitToEndOfAnim());
        achievementNum = PlayerPrefs.GetInt("achievementNum");
        achievementNum++;
        PlayerPrefs.SetInt("achievementNum", achievementNum);
        PlayerPrefs.SetInt("PencilcaseAchievement", 1);
    }

    /// <summary>
    /// Requires "ThugGear" and "PopalloonItem" to be 1 and its own flag to be 0. These keys differ
    /// from the "ThugGearOwned" key that CheckNigu reads.
    /// </summary>
    internal void CheckBatman()
    {
        if(PlayerPrefs.GetInt("ThugGear") == 1 && PlayerPrefs.GetInt("PopalloonItem") == 1 && PlayerPrefs.GetInt("BeardedBatmanAchievement") == 0)
        {
            if (GamePreferences.GetMusicState() == 1)
                AudioSource.PlayClipAtPoint(achievementClip, Camera.main.transform.position);
            acName.text = "PARTY TIME";
            anim.SetBool("achievement", true);
            StartCoroutine(WaitToEndOfAnim());
            achievementNum = PlayerPrefs.GetInt("achievementNum");
            achievementNum++;
            PlayerPrefs.SetInt("achievementNum", achievementNum);
            PlayerPrefs.SetInt("BeardedBatmanAchievement", 1);
        }
    }
}
