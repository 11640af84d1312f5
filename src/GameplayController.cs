using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The Gameplay scene's controller: the run's HUD, pause and resume, the respawn reload and the
/// game-over panel. Each Gameplay load brings its own instance.
/// </summary>
public class GameplayController : MonoBehaviour
{
	/// <summary>
	/// Set in Awake, so GameManager.OnLevelWasLoaded finds the new scene's instance after a reload.
	/// </summary>
	public static GameplayController instance;

	[SerializeField]
	private Text scoreText, coinText, lifeText, gameOverScoreText, gameOverCoinText;

	[SerializeField]
	private GameObject pausePanel, gameOverPanel;

	#region MONOBEHAVIOURS
	void Awake()
	{
		instance = this;
	}

	void Start()
	{
		// The power-up bars drain only while this is true.
		PowerUpController.gameStarted = true;
	}
	#endregion

	#region PUBLIC_METHODS
	public void SetScore(int score)
	{
		scoreText.text = score.ToString ();
	}

	public void SetCoinScore(int coinScore)
	{
		coinText.text = coinScore.ToString ();
	}

	public void SetLifeScore(int lifeScore)
	{
		lifeText.text = lifeScore.ToString ();
	}

	/// <summary>
	/// GameManager has stored the score, coins and lives; it restores them when the new Gameplay
	/// scene loads.
	/// </summary>
	public void PlayerDiedRestartTheGame()
	{
		SceneFader.instance.LoadLevel ("Gameplay");
	}

	public void GameOveerShowPanel(int finalScore, int finalCoinScore)
	{
		gameOverPanel.SetActive (true);
		gameOverScoreText.text = finalScore.ToString ();
		gameOverCoinText.text = finalCoinScore.ToString ();

		// The run's coins are what the shops sell for.
		PlayerPrefs.SetInt ("shopCoin", PlayerPrefs.GetInt ("shopCoin") + finalCoinScore);

		// After the first finished game of a difficulty, PlayerScore may show the new high score
		// banner for it.
		if (GamePreferences.GetEasyDiffuculty () == 1)
		{
			PlayerPrefs.SetInt ("firstGameEasy", 0);
		}
		if (GamePreferences.GetMediumDiffuculty () == 1)
		{
			PlayerPrefs.SetInt ("firstGameMedium", 0);
		}
		if (GamePreferences.GetHardDiffuculty () == 1)
		{
			PlayerPrefs.SetInt ("firstGameHard", 0);
		}

		PowerUpController.gameStarted = false;
	}

	public void PauseGame()
	{
		Time.timeScale = 0f;
		pausePanel.SetActive (true);
	}

	public void ResumeGame()
	{
		Time.timeScale = 1f;
		pausePanel.SetActive (false);
		int t_pauseResume = PlayerPrefs.GetInt ("pauseresume");
		t_pauseResume++;
		PlayerPrefs.SetInt ("pauseresume", t_pauseResume);
		AchievementController.instance.CheckPR ();
	}
	#endregion
}
