using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The counts are static so other scripts can read them without a reference. In this class only the
/// one-time zeroing below ever lowers scoreCount, and lifeCount is never reset.
/// </summary>
public class PlayerScore : MonoBehaviour {

	/* This script is attached to the Boy Object at the start of the game.
	 * It increases the score while the player falls and counts the coins and lives
	 * the player collects. While the player has a shield, it doesn't die
	 * when walking into a deadly object, which would normally be Game Over.
	 * This script manages the SCORE and ACHIEVEMENTS during the game. */
    
    public static bool played = false;

	[SerializeField] AudioClip coinClip, lifeClip, clapClip;

	// Below are the references for the GameObjects.
	[SerializeField] Text scoreUI1;
	[SerializeField] Text scoreUI2;
	[SerializeField] Text scoreUI3;
	[SerializeField] Text scoreUI4;
	[SerializeField] Text diedbyWhat;

	// Creating a reference for CameraScript.
	CameraScript cameraScript;
	/// <summary>
	/// Cleared on any death or bounds hit. After that this instance stops scoring and stops moving
	/// previousPosition.
	/// </summary>
	bool countScore;
	public static bool newHighScore;
	/// <summary>
	/// Reset in Awake, so the one-time zeroing in CountScore happens once per scene load.
	/// </summary>
	public static bool zeroed;
	Vector3 previousPosition;

	// Score variables are below.
	public static int scoreCount;
	public static int lifeCount;
	public static int coinCount;
	public static bool Shielded;
	public static bool shieldedWithladder;
	/// <summary>
	/// Zero means unprotected. ShieldActivated sets it to 1 and a Deadly hit while shielded brings
	/// it back to 0. A second pickup still leaves it at 1, so one hit always removes the shield.
	/// </summary>
	int shield;
	[SerializeField] Animator highScoreAnim;

	void Awake () {
		zeroed = false;
		// Needs a CameraScript on the main camera; every death path below calls into it.
		cameraScript = Camera.main.GetComponent <CameraScript> ();
	}
		
	void Start () {
		// Taken at Start so the first comparison is against the spawn point.
		previousPosition = transform.position;
		countScore = true;
	}

	void Update () {
		CountScore ();
		// Once set, the labels are rewritten every frame for as long as the flag stays true.
		if (newHighScore) {
			setMyScoreTexts ();
		}
	}
		
	// Calling this function while shielded.
	public void ShieldActivated () {
		/* Checks the boolean "Shielded"; if it's true the Boy GameObject gets the Violet Color
		 * (unless shielded with the ladder) as an indicator to the player that the shield is on. */
		if (Shielded) {
			// A ladder shield keeps the current colour; only a plain shield tints the player.
			if (!shieldedWithladder) {
				gameObject.GetComponent <SpriteRenderer> ().color = new Color32 (5, 1, 128, 255);
			}
			shield = 1;
		}
	}

	// Below starts the Main functionality of the class.
	void CountScore () {

		/* When the "countScore" boolean is true and "scoreCount" equals 1
		 * before being zeroed, the score is reset to 0. */
		if (countScore) {
			// The first time the score reads 1 in this scene it is wiped. Example: frame one falls
			// 0 to 1; frame two resets it to 0 and falls back to 1; after that zeroed blocks the
			// reset.
			if (scoreCount == 1 && !zeroed) {
				scoreCount = 0;
				zeroed = true;
			}
			// Checks if "transform.position.y" is lower than "previousPosition.y" and
			// increments the "scoreCount" variable by one.
			if (transform.position.y < previousPosition.y) {
				// One point per frame that moved down, however far it moved. Falling for 60 frames
				// gives 60 points.
				scoreCount++;

                // The three blocks differ only in difficulty. Each fires only when the score
                // passes that difficulty's stored best, its firstGame key reads 0 and played is
                // false. Played is static and never cleared here, so this runs at most once per
                // session.
                if((GamePreferences.GetEasyDiffuculty() == 1) && scoreCount > GamePreferences.GetEasyHighScore() && !played && PlayerPrefs.GetInt("firstGameEasy") == 0)
                {
                    // A missing PlayerPrefs key reads as 0, so the first new high score stores 1.
                    int incAchi = PlayerPrefs.GetInt("newHighScore");
                    incAchi++;
                    PlayerPrefs.SetInt("newHighScore", incAchi);
                    AchievementController.instance.Checknewhighscore();
                    setMyScoreTexts();
                    highScoreAnim.SetBool("newHighScore", true);
                    if (GamePreferences.GetMusicState() == 1)
                        AudioSource.PlayClipAtPoint(clapClip, Camera.main.transform.position);
                    newHighScore = true;
                    played = true;
                }
                
				if (GamePreferences.GetMediumDiffuculty () == 1 && scoreCount > GamePreferences.GetMediumHighScore () && !played && PlayerPrefs.GetInt("firstGameMedium") == 0) {
                    int incAchi = PlayerPrefs.GetInt("newHighScore");
                    incAchi++;
                    PlayerPrefs.SetInt("newHighScore", incAchi);
                    AchievementController.instance.Checknewhighscore();
                    setMyScoreTexts ();
					highScoreAnim.SetBool ("newHighScore", true);
					if (GamePreferences.GetMusicState () == 1)
						AudioSource.PlayClipAtPoint (clapClip, Camera.main.transform.position);
					newHighScore = true;
					played = true;
                }

                if (GamePreferences.GetHardDiffuculty () == 1 && scoreCount > GamePreferences.GetHardHighScore () && !played && PlayerPrefs.GetInt("firstGameHard") == 0) {
                    int incAchi = PlayerPrefs.GetInt("newHighScore");
                    incAchi++;
                    PlayerPrefs.SetInt("newHighScore", incAchi);
                    AchievementController.instance.Checknewhighscore();
                    setMyScoreTexts ();
					highScoreAnim.SetBool ("newHighScore", true);
					if (GamePreferences.GetMusicState () == 1)
						AudioSource.PlayClipAtPoint (clapClip, Camera.main.transform.position);
					newHighScore = true;
					played = true;
                }
                    
            }
			// Updated every counted frame, so scoring compares frame to frame, not against the
			// start.
			previousPosition = transform.position;
			GameplayController.instance.SetScore(scoreCount);
		}
	}

	/// <summary>
	/// All four labels share the same text and font size of 15.
	/// </summary>
	void setMyScoreTexts () {
		scoreUI1.text = "NEW HIGH SCORE";
		scoreUI1.fontSize = 15;
		scoreUI2.text = "NEW HIGH SCORE";
		scoreUI2.fontSize = 15;
		scoreUI3.text = "NEW HIGH SCORE";
		scoreUI3.fontSize = 15;
		scoreUI4.text = "NEW HIGH SCORE";
		scoreUI4.fontSize = 15;
	}

	void OnTriggerEnter2D (Collider2D other) {

		/* Checks the tag of the collison object, if the tag of the collison object equals to
		 * one of the tags below it does what the functionalities do. */
		if (other.tag == "Coin") {
			coinCount++;
			// A Coin gives 1 coin and 50 points; a TriCoin gives 2 coins and 75; a Life gives 1
			// life and 100.
			scoreCount += 50;
			GameplayController.instance.SetScore (scoreCount);
			GameplayController.instance.SetCoinScore (coinCount);
			if (GamePreferences.GetMusicState () == 1) {
				AudioSource.PlayClipAtPoint (coinClip, transform.position);
			}
			// Deactivating the pickup stops it from triggering again.
			other.gameObject.SetActive (false);

		}

		// When the player collects the Shield item in the game it becomes shielded.
		else if (other.tag == "Shield") {
			Shielded = true;
			ShieldActivated ();
            makeMyColorSame.MakeColorSame = true;
            other.gameObject.SetActive (false);
		}

		else if (other.tag == "TriCoin") {
			coinCount+= 2;
			scoreCount += 75;
			GameplayController.instance.SetScore (scoreCount);
			GameplayController.instance.SetCoinScore (coinCount);
			if (GamePreferences.GetMusicState () == 1) {
				AudioSource.PlayClipAtPoint (coinClip, transform.position);
			}
			other.gameObject.SetActive (false);
		}

		// Increments the total lives of the player and score.
		else if (other.tag == "Life") {
			lifeCount++;
			scoreCount += 100;
            int incAchi = PlayerPrefs.GetInt("reincarnation");
            incAchi++;
            PlayerPrefs.SetInt("reincarnation", incAchi);
            AchievementController.instance.CheckReincarnation();

            // Set only when the count lands exactly on 9. Reaching 9 again rewrites the same value
            // 1.
            if (lifeCount == 9)
            {
                PlayerPrefs.SetInt("Cat", 1);
                AchievementController.instance.CheckCat();
            }

            GameplayController.instance.SetScore (scoreCount);
			GameplayController.instance.SetLifeScore (lifeCount);
			if (GamePreferences.GetMusicState () == 1) {
				AudioSource.PlayClipAtPoint (lifeClip, transform.position);
			}
			other.gameObject.SetActive (false);
		}
        // When the player collides with one of the Deadly Objects.
        else if (other.tag == "Deadly" && shield == 0)
        {
            cameraScript.DiedNormalizeValues();
            CameraScript.laddered = false;
            int incAchi = PlayerPrefs.GetInt("gotErased");
            incAchi++;
            PlayerPrefs.SetInt("gotErased", incAchi);
            AchievementController.instance.CheckAchievement();
        }
        else if (other.tag == "BoundsUp")
        {
            CameraScript.laddered = false;
            cameraScript.DiedNormalizeValues();

            int incAchi = PlayerPrefs.GetInt("rised");
            incAchi++;
            PlayerPrefs.SetInt("rised", incAchi);
            AchievementController.instance.CheckAchievement();
        }
        else if(other.tag == "BoundsDown")
        {
            cameraScript.DiedNormalizeValues();
            CameraScript.laddered = false;

            int incAchi = PlayerPrefs.GetInt("dived");
            incAchi++;
            PlayerPrefs.SetInt("dived", incAchi);
            AchievementController.instance.CheckAchievement();
        }

		// This second pass handles the life loss. A Deadly hit with shield above 0 falls through
		// to the else branch, which only consumes the shield.
		if (other.tag == "BoundsUp" || other.tag == "BoundsDown" || other.tag == "Deadly") {
			if (other.tag == "Deadly" && shield == 0) {
				cameraScript.moveCamera = false;
				countScore = false;
				// The player is parked far off-screen. countScore is already false, so the move is
				// never scored.
				transform.position = new Vector3 (500, 500, 0);
				lifeCount--;

				// The cause text is written only when no lives remain.
				if (lifeCount <= 0) {
					if (other.gameObject.tag == "Deadly") {
						diedbyWhat.text = "ERASED";
					} else if (other.gameObject.tag == "BoundsUp") {
						diedbyWhat.text = "RISED";
					} else if (other.gameObject.tag == "BoundsDown") {
						diedbyWhat.text = "DIVED";
					}
				}

				// The counts go to GameManager whether or not lives remain.
				GameManager.instance.CheckGameStatus (scoreCount, coinCount, lifeCount);
			} else if (other.tag == "BoundsUp" || other.tag == "BoundsDown") {
				cameraScript.moveCamera = false;
				countScore = false;
				transform.position = new Vector3 (500, 500, 0);
				lifeCount--;

				if (lifeCount <= 0) {
					if (other.gameObject.tag == "Deadly") {
						diedbyWhat.text = "ERASED";
					} else if (other.gameObject.tag == "BoundsUp") {
						diedbyWhat.text = "RISED";
					} else if (other.gameObject.tag == "BoundsDown") {
						diedbyWhat.text = "DIVED";
					}
				}
				GameManager.instance.CheckGameStatus (scoreCount, coinCount, lifeCount);
			}
			else {
				// The shield goes from 1 to 0, so the next Deadly hit costs a life.
				shield--;
				Shielded = false;
				// The player's colour is restored with priority Bronze, then Silver, then Golden,
				// otherwise black, as PlayerShopController sets it at the start.
				if (PlayerPrefs.GetInt ("BronzeJack") == 1) {
					gameObject.GetComponent <SpriteRenderer> ().color = new Color32 (205, 127, 50, 255);
				}
				else if (PlayerPrefs.GetInt ("SilverJack") == 1) {
					gameObject.GetComponent <SpriteRenderer> ().color = new Color32 (255, 255, 255, 255);
				}
				else if (PlayerPrefs.GetInt ("GoldenJack") == 1) {
					gameObject.GetComponent <SpriteRenderer> ().color = new Color32 (255, 215, 0, 255);
				}
				else {
					gameObject.GetComponent <SpriteRenderer> ().color = new Color32 (0, 0, 0, 255);
				}
			}
		}
	}
    
}
