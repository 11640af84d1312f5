/*
 * Keeps one persistent instance that shows or hides five theme objects from flags on
 * MusicController.instance. It checks once at Start and again whenever CheckThemeStatus is called.
 * Duplicate instances destroy themselves in Awake. Only the cave theme drives this object's
 * AudioSource.
 */
using UnityEngine;

public class ThemeController : MonoBehaviour {

    public static ThemeController instance;

    public GameObject CaveManTheme;
    public GameObject AngelTheme;
    public GameObject WizardTheme;
    public GameObject DevilTheme;
    public GameObject ThugTheme;

    // Use this for initialization
    
    void Awake () {
        makeSingleton();
    }

    void makeSingleton()
    {
        if (instance != null)
        {
            // A second copy, such as one from reloading the scene, removes itself so that the
            // first stays the only instance.
            Destroy(gameObject);
        }
        else
        {
            instance = this;
            // Keeps the themes and the audio alive across scene loads.
            GameObject.DontDestroyOnLoad(gameObject);
        }
    }

    void Start () {
        CheckThemeStatus();
    }

    public void ResetThemes()
    {
        CaveManTheme.SetActive(false);
        AngelTheme.SetActive(false);
        DevilTheme.SetActive(false);
        WizardTheme.SetActive(false);
        ThugTheme.SetActive(false);
    }

    
    public void CheckThemeStatus()
    {
        if (MusicController.instance.caved)
        {
            CaveManTheme.SetActive(true);
            // Music plays only when the preference equals 1; otherwise the cave theme shows
            // silently.
            if (GamePreferences.GetMusicState() == 1) 
                GetComponent<AudioSource>().Play();
        }
        else
        {
            CaveManTheme.SetActive(false);
            GetComponent<AudioSource>().Stop();
        }

        // Each remaining flag sets only its own theme, so several themes can be active at once.
        if (MusicController.instance.angelled)
        {
            AngelTheme.SetActive(true);
        }
        else
        {
            AngelTheme.SetActive(false);
        }

        if (MusicController.instance.devilled)
        {
            DevilTheme.SetActive(true);
        }
        else
        {
            DevilTheme.SetActive(false);
        }

        if (MusicController.instance.wizarded)
        {
            WizardTheme.SetActive(true);
        }
        else
        {
            WizardTheme.SetActive(false);
        }

        if (MusicController.instance.thugged)
        {
            ThugTheme.SetActive(true);
        }
        else
        {
            ThugTheme.SetActive(false);
        }
    }
}
