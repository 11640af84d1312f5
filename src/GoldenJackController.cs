/*
 * Sets up the Golden Jack shop panel at scene start from saved PlayerPrefs: it is locked by
 * default, unlocked once three achievements are reached, and shows a done state when the item is
 * owned.
 */
using UnityEngine;

public class GoldenJackController : MonoBehaviour
{
    public GameObject panel;
    public GameObject button;
    public GameObject done;
    public GameObject GoldenJack;
    // Start is called before the first frame update
    void Start()
    {

        panel.SetActive(true);
        button.SetActive(false);
        GoldenJack.SetActive(false);
        goldenJackked();

        // This check runs after goldenJackked, so with three or more achievements it turns the
        // button and GoldenJack back on even after the owned branch hid them.
        if (PlayerPrefs.GetInt("achievementNum") >= 3)
        {
            panel.SetActive(false);
            button.SetActive(true);
            GoldenJack.SetActive(true);
        }
    }

    public void goldenJackked()
    {
        if (PlayerPrefs.GetInt("GoldenJackOwned") == 1)
        {
            panel.SetActive(false);
            button.SetActive(false);
            done.SetActive(true);
            GoldenJack.SetActive(false);
            gameObject.SetActive(false);



        }

    }
}
