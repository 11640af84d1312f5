/*
 * Runs four timed power-ups, slow motion, ladder, parachute and pencil case, each with a button
 * and a filling image used as its cooldown. Start reads PlayerPrefs to mark each item owned or
 * locked and sets every fill to 1. FixedUpdate drains owned fills while the game runs unpaused
 * with no power-up active, and enables a button once its fill reaches 0. A press starts a
 * coroutine that refills the image, applies the effect for a fixed time, then undoes it; the Using
 * flags pause all draining and block conflicting power-ups meanwhile.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class PowerUpController : MonoBehaviour {

    public GameObject playerGO;
    /// <summary>
    /// Ownership flags from PlayerPrefs; an unowned item's fill never drains, so it stays at 1 and
    /// its button never unlocks.
    /// </summary>
    private bool hasSlowMotion;
    private bool hasLadder;
    private bool hasPencilCase;
    private bool hasShield;
    private bool hasParachute;
    public GameObject parasüt;
    public Transform CameraT;

    // These are the seconds for items.
    int LadderJackSeconds = 5;
    /// <summary>
    /// Durations in seconds for the coroutines' WaitForSeconds; the ladder's value above gives 5
    /// seconds, and slow motion uses a literal 6.
    /// </summary>
    int PencilCaseSeconds = 10;
    int ParasütSeconds = 8;

    /* These Boolean variables tell whether the player can use these items now.
     * They turn true when the filling image of the item has run down to zero. */
    private bool canUseSlowMotion;
    private bool canUseLadder;
    private bool canUsePencilCase;
    private bool canUseParachute;

    /// <summary>
    /// Static, so it keeps its value across scene loads; fills drain only while it is true.
    /// </summary>
    public static bool gameStarted =false;

    public GameplayController GPC;
    public bool paused;
    public PlayerScore playerScore;
    public CameraScript CS;
    // F1-F2-F3-F4 is texts above the buttons indicate the player can use this item.
    public GameObject F1, F2, F3, F4, lockedLadder, lockedPencilCase, lockedParachute, lockedSlowMotion, LadderBTNIMG, PencilBTNIMG, ParachuteBTNIMG, slowMotionBTNIMG;
    public Button SlowMotionBTN, LadderBTN, PencilCaseBTN, ParachuteBTN;
    public Image SlowMotionFillingImage, LadderFillingImage, PencilCaseFillingImage, ParachuteFillingImage;
    public GameObject LadderJackGO, LadderJackImage;

    public GameObject LadderJackIMAGEGO;

    public AudioClip ParachuteClip;
    public AudioSource WindClip;

    /// <summary>
    /// The loops use Length, so the Inspector may change these sizes, but every element needs the
    /// component the loops fetch.
    /// </summary>
    public GameObject[] pencils = new GameObject[5];
    public GameObject[] zeminler = new GameObject[6];

    public GameObject pencilCasePointer;
    /// <summary>
    /// Camera speed saved before slow motion lowers it, handed back to SlowMotionEnded afterwards.
    /// </summary>
    float tempSpeed;
    bool slowed;
    bool parachuted;
    /// <summary>
    /// While any of these is true, no fill drains.
    /// </summary>
    bool UsingPencilCase, UsingPArachute, UsingLadder, UsingSlowMotion;

    void Start()
    {
        // Static CameraScript flags keep their values across scene loads, so they are cleared here
        // before play.
        CS.SetValues();
        CameraScript.parachuted = false;
        CameraScript.laddered = false;

		// Every item starts with fill 1 and a non-interactable button; owned items show their
		// button image, unowned ones the locked overlay.
		if (PlayerPrefs.GetInt ("slowMotion") == 0) {
            hasSlowMotion = false;
            lockedSlowMotion.SetActive(true);
            SlowMotionFillingImage.fillAmount = 1;
            SlowMotionBTN.interactable = false;
            slowMotionBTNIMG.SetActive(false);
        }
        else
        {
            slowMotionBTNIMG.SetActive(true);
            SlowMotionBTN.interactable = false;
            hasSlowMotion = true;
            SlowMotionFillingImage.fillAmount = 1;
            
        }
        if(PlayerPrefs.GetInt("Parachute") == 1)
        {
            hasParachute = true;
            ParachuteFillingImage.fillAmount = 1;
            ParachuteBTN.interactable = false;
            ParachuteBTNIMG.SetActive(true);
        }
        else
        {
            ParachuteBTNIMG.SetActive(false);
            hasParachute = false;
            ParachuteBTN.interactable = false;
            lockedParachute.SetActive(true);
            ParachuteFillingImage.fillAmount = 1;
        }
        if (PlayerPrefs.GetInt("LadderJack") == 1)
        {
            LadderFillingImage.fillAmount = 1;
            hasLadder = true;
            LadderBTN.interactable = false;
            LadderBTNIMG.SetActive(true);
        }
        else
        {
            LadderBTNIMG.SetActive(false);
            hasLadder = false;
            lockedLadder.SetActive(true);
            LadderBTN.interactable = false;
            LadderFillingImage.fillAmount = 1;
        }
        if (PlayerPrefs.GetInt("PencilCase") == 1)
        {
            hasPencilCase = true;
            PencilCaseFillingImage.fillAmount = 1;
            PencilCaseBTN.interactable = false;
            PencilBTNIMG.SetActive(true);
        }
        else
        {
            PencilBTNIMG.SetActive(false);
            hasPencilCase = false;
            PencilCaseBTN.interactable = false;
            lockedPencilCase.SetActive(true);
            PencilCaseFillingImage.fillAmount = 1;
        }
    }
    public void LadderButton()
    {
        // FixedUpdate sets canUseLadder only while the fill is 0; the coroutine refills it to 1 at
        // once, so the next FixedUpdate clears the flag and the button. The other buttons work the
        // same way.
        if (canUseLadder)
        {
            StartCoroutine(ActivatedLadder());
        }
    }
    IEnumerator ActivatedLadder()
    {
        F2.SetActive(false);
        
        // While this is true, slow motion and parachute stay blocked and no fill drains, so
        // recharge only starts after the 5 seconds.
        UsingLadder = true;
        LadderBTN.interactable = true;
        LadderJackImage.SetActive(true);
        LadderJackGO.SetActive(true);
        LadderFillingImage.fillAmount = 1f;
        yield return new WaitForSeconds(LadderJackSeconds);
        LadderBTN.interactable = false;
        LadderJackGO.SetActive(false);
        LadderJackImage.SetActive(false);
        UsingLadder = false;
    }
    public void SlowMotionButton()
    {
        if (canUseSlowMotion)
        {
            StartCoroutine(ActivatedSlowMotion());
        }

    }
    IEnumerator ActivatedSlowMotion()
    {
        F1.SetActive(false);
        UsingSlowMotion = true;
        SlowMotionBTN.interactable = false;
        SlowMotionFillingImage.fillAmount = 1f;
        // All three difficulty branches subtract 1.5, e.g. speed 4 becomes 2.5 for 6 seconds, and
        // CS.Start() reapplies it; if no difficulty flag is 1, speed stays and tempSpeed keeps its
        // last value.
        if (!slowed)
        {
            if (GamePreferences.GetEasyDiffuculty() == 1)
            {
                tempSpeed = CS.speed;
                CS.speed = tempSpeed - 1.5f;
                CS.Start();
            }
            else if (GamePreferences.GetMediumDiffuculty() == 1)
            {
                tempSpeed = CS.speed;
                CS.speed = tempSpeed - 1.5f;
                CS.Start();
            }
            else if (GamePreferences.GetHardDiffuculty() == 1)
            {
                tempSpeed = CS.speed;
                CS.speed = tempSpeed - 1.5f;
                CS.Start();
            }
        }

        slowed = true;

        yield return new WaitForSeconds(6);
        CS.SlowMotionEnded(tempSpeed);

        slowed = false;

        UsingSlowMotion = false;
    }
    public void PencilCaseButton()
    {
        if (canUsePencilCase)
        {
            StartCoroutine(ActivatedPencilCase());
        }

    }
    public void ParachuteButton()
    {
        if (canUseParachute)
        {
            StartCoroutine(ActivatedParachute());
        }

    }
    IEnumerator ActivatedParachute()
    {
        playerGO.GetComponent<Rigidbody2D>().gravityScale = 0;
        F4.SetActive(false);
        UsingPArachute = true;
        ParachuteBTN.interactable = false;
        ParachuteFillingImage.fillAmount = 1f;
        PlayerMoveJoystick.parachuted = true;
        parachuted = true;
        if (GamePreferences.GetMusicState() == 1)
        {
            AudioSource.PlayClipAtPoint(ParachuteClip, playerGO.GetComponent<Transform>().position);
            WindClip.Play();
        }
        // Disabling every zeminler collider lets the player pass through them while parachuting;
        // they are re-enabled when the effect ends.
        for (int i = 0; i < zeminler.Length; i++)
        {
            zeminler[i].GetComponent<BoxCollider2D>().enabled = false;
        }
        // The upward push of 50 acts with gravity 1 for 0.2 seconds before gravity returns to 0;
        // parenting to CameraT makes the player move with the camera.
        playerGO.GetComponent<Rigidbody2D>().AddForce(Vector3.up * 50);
        playerGO.GetComponent<Transform>().parent = CameraT;
        playerGO.GetComponent<Animator>().enabled = false;
        CameraScript.parachuted = true;
        parasüt.SetActive(true);
        playerGO.GetComponent<Rigidbody2D>().gravityScale = 1;
        yield return new WaitForSeconds(0.2f);
        playerGO.GetComponent<Rigidbody2D>().gravityScale = 0f;
        // After ParasütSeconds (8), each change is undone and the player falls with gravity scale
        // 5.
        yield return new WaitForSeconds(ParasütSeconds);
        CameraScript.parachuted = false;
        PlayerMoveJoystick.parachuted = false;
        playerGO.GetComponent<BoxCollider2D>().enabled = true;
        playerGO.GetComponent<Transform>().parent = null;
        playerGO.GetComponent<Animator>().enabled = true;
        CameraScript.JumpedfromParachute = true;
        parasüt.SetActive(false);
        parachuted = false;
        for (int i = 0; i < zeminler.Length; i++)
        {
            zeminler[i].GetComponent<BoxCollider2D>().enabled = true;
        }
        playerGO.GetComponent<Rigidbody2D>().gravityScale = 5;
        UsingPArachute = false;
    }
    IEnumerator ActivatedPencilCase()
    {
        F3.SetActive(false);
        UsingPencilCase = true;
        PencilCaseBTN.interactable = false;
        PencilCaseFillingImage.fillAmount = 1f;
        pencilCasePointer.SetActive(true);
        for(int i=0; i < pencils.Length; i++)
        {
            // Each pencil's PencilMagnet stays enabled for PencilCaseSeconds (10), with the
            // pointer shown meanwhile.
            pencils[i].GetComponent<PencilMagnet>().enabled = true;
        }
        yield return new WaitForSeconds(PencilCaseSeconds);
        for(int i=0; i < pencils.Length; i++)
        {
            pencils[i].GetComponent<PencilMagnet>().enabled = false;
        }
        UsingPencilCase = false;
        pencilCasePointer.SetActive(false);
    }

    void Update()
    {
        if (parachuted)
        {
            // Pulls the player toward the camera along the unit direction with magnitude 200 ×
            // smoothDeltaTime, e.g. about 3.3 at 60 frames per second.
            playerGO.GetComponent<Rigidbody2D>().AddForce((CameraT.position - playerGO.GetComponent<Transform>().position).normalized * 200 * Time.smoothDeltaTime);
        }
    }

	void FixedUpdate()
	{
		if (gameStarted) {
			// With Unity's default 0.02 s fixed step, slow motion (0.00135) empties in about 741
			// steps, near 15 s; ladder and parachute (0.0017) in about 589, near 12 s; pencil case
			// (0.00295) in about 339, near 7 s.
			if (hasSlowMotion && !UsingLadder && !UsingPArachute && !UsingPencilCase && !UsingSlowMotion && !paused)
				SlowMotionFillingImage.fillAmount -= 0.00135f;

			if (hasLadder && !UsingLadder && !UsingPArachute && !UsingPencilCase && !UsingSlowMotion && !paused)
				LadderFillingImage.fillAmount -= 0.0017f;

			if (hasParachute && !UsingLadder && !UsingPArachute && !UsingPencilCase && !UsingSlowMotion && !paused)
				ParachuteFillingImage.fillAmount -= 0.0017f;

			if (hasPencilCase && !UsingLadder && !UsingPArachute && !UsingPencilCase && !UsingSlowMotion && !paused)
				PencilCaseFillingImage.fillAmount -= 0.00295f;
		}
		// The exact comparison with 0 works because Image.fillAmount is clamped to 0..1, so a last
		// step such as 0.001 − 0.00135 leaves exactly 0.
		if (SlowMotionFillingImage.fillAmount == 0 && !UsingLadder && !UsingPArachute)
		{
			canUseSlowMotion = true;
			SlowMotionBTN.interactable = true;
			F1.SetActive(true);
		}
		else
		{
			canUseSlowMotion = false;
			SlowMotionBTN.interactable = false;
		}

		// Each ready check lists its blockers: slow motion waits for ladder and parachute, ladder
		// for parachute and slow motion, parachute for ladder and slow motion.
		if (LadderFillingImage.fillAmount == 0 && !UsingPArachute && !UsingSlowMotion)
		{
			canUseLadder = true;
			LadderBTN.interactable = true;
			F2.SetActive(true);
		}
		else
		{
			canUseLadder = false;
			LadderBTN.interactable = false;
		}

		if (ParachuteFillingImage.fillAmount == 0 && !UsingLadder &&  !UsingSlowMotion)
		{
			canUseParachute = true;
			ParachuteBTN.interactable = true;
			F4.SetActive(true);
		}
		else
		{
			canUseParachute = false;
			ParachuteBTN.interactable = false;
		}

		// Pencil case readiness depends on its fill alone, with no blocking power-ups.
		if (PencilCaseFillingImage.fillAmount == 0)
		{
			canUsePencilCase = true;
			F3.SetActive(true);
			PencilCaseBTN.interactable = true;
		}
	}
}
