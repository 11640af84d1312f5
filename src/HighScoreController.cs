/*
 * On scene start, puts the saved easy, medium and hard high scores into their text fields. It
 * returns to the main menu from a button or the Android back key, and counts taps on the
 * high-score display in PlayerPrefs for the achievement controller.
 */
using UnityEngine;
using UnityEngine.UI;
public class HighScoreController : MonoBehaviour
{
    
    [SerializeField]
    private Text easyScoreText;
    [SerializeField]
    private Text mediumScoreText;
    [SerializeField]
    private Text hardScoreText;
    [SerializeField]
    private AudioClip buttonClip;
    


    // Start is called before the first frame update
    void Start()
    {
        // Resetting the count at scene start means touched only counts taps made during the
        // current visit to this screen.
        PlayerPrefs.SetInt("highScoreTouch", 0);
        SetScoreBasedOnDifficulty();

    }

    private void SetScoreEasy(int score, int coinScore)
    {
        easyScoreText.text = score.ToString();
    }

    private void SetScoreMedium(int score, int coinScore)
    {
        mediumScoreText.text = score.ToString();
    }

    private void SetScoreHard(int score, int coinScore)
    {
        hardScoreText.text = score.ToString();
    }

    private void SetScoreBasedOnDifficulty()
    {
        SetScoreEasy(GamePreferences.GetEasyHighScore(), GamePreferences.GetEasyCoinScore());
        SetScoreMedium(GamePreferences.GetMediumHighScore(), GamePreferences.GetMediumCoinScore());
        SetScoreHard(GamePreferences.GetHardHighScore(), GamePreferences.GetHardCoinScore());
    }

    void Update()
    {
        //android Back Button
        if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
        {
            GoBack();
        }
    }

    public void GoBack()
    {
        

        if(GamePreferences.GetMusicState()==1)
        {
            // The click sound plays only when the stored music state is 1, and it plays through a
            // temporary audio object placed at the main camera.
            AudioSource.PlayClipAtPoint(buttonClip, Camera.main.transform.position);
        }
       
        

        SceneFader.instance.LoadLevel("MainMenu");
    }

    public void touched()
    {
        int touchedHighScore = PlayerPrefs.GetInt("highScoreTouch");
        // For example, a stored 2 becomes 3 and is saved before CheckHighScoreToucher is called,
        // so the new count is already in PlayerPrefs at that point.
        touchedHighScore++;
        PlayerPrefs.SetInt("highScoreTouch", touchedHighScore);

        AchievementController.instance.CheckHighScoreToucher();
    }

}
