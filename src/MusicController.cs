/*
 * Keeps one music player alive across scenes and chooses a themed track from the equipped item
 * keys. Start checks five three-key combinations in a fixed order and sets at most one theme flag.
 * PlayMusic then takes the clip for the first true flag, falling back to NormalBGMusic.
 */
using UnityEngine;

public class MusicController : MonoBehaviour
{
    public static MusicController instance;

    [SerializeField]
    private AudioSource audioSource;
    public AudioClip DevilMusic;
    public AudioClip AngelMusic;
    public AudioClip WizardMusic;
    public AudioClip ThugMusic;
    public AudioClip CavemanMusic;
    public AudioClip NormalBGMusic;

    public bool devilled, angelled, wizarded, thugged, caved;

    void Awake()
    {
        makeSingleton();
    }

   /// <summary>
   /// A second copy, for example from reloading a scene that contains it, destroys itself. The
   /// first instance and its AudioSource keep playing.
   /// </summary>
   void makeSingleton()
    {
        if(instance != null)
        {
            Destroy(gameObject);
        }
        else
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
    }

    public void Start()
    {

         // Each combination uses one hat key or "sakal", one body key and one held key. The
         // inventory buttons keep each group to a single 1, so with keys written there at most one
         // combination matches.
         if(PlayerPrefs.GetInt("Horn") == 1 && PlayerPrefs.GetInt("Tail") == 1 && PlayerPrefs.GetInt("Trident") == 1)
         {
          instance.devilled = true;

                instance.angelled = false;
                instance.wizarded = false;
                instance.thugged = false;
                instance.caved = false;
         }
         else if(PlayerPrefs.GetInt("Halo") == 1 && PlayerPrefs.GetInt("Wing") == 1 && PlayerPrefs.GetInt("MagicWand") == 1)
         {
             instance.devilled = false;
            instance.angelled = true;
            instance.wizarded = false;
            instance.thugged = false;
            instance.caved = false;
         }
         else if(PlayerPrefs.GetInt("PointedHat") == 1 && PlayerPrefs.GetInt("Cloak") == 1 && PlayerPrefs.GetInt("WizardStuff") == 1)
         {
          instance.devilled = false;
            instance.angelled = false;
            instance.wizarded = true;
            instance.thugged = false;
            instance.caved = false;
         }
            else if(PlayerPrefs.GetInt("sakal") == 1 && PlayerPrefs.GetInt("Armor") == 1 && PlayerPrefs.GetInt("Sword") == 1)
         {
            instance.devilled = false;
            instance.angelled = false;
            instance.wizarded = false;
            instance.thugged = false;
            instance.caved = true;
         }
            else if(PlayerPrefs.GetInt("ThugGear") == 1 && PlayerPrefs.GetInt("Necklace") == 1 && PlayerPrefs.GetInt("Radio") == 1)
         {
            instance.devilled = false;
             instance.angelled = false;
            instance.wizarded = false;
            instance.thugged = true;
            instance.caved = false;
         }
        else
         {
             instance.devilled = false;
            instance.angelled = false;
             instance.wizarded = false;
            instance.thugged = false;
            instance.caved = false;
         }
         // This only starts playback. With music off, nothing is stopped here.
         if(GamePreferences.GetMusicState() == 1)
         {
             PlayMusic(true);
         }
    }

    public void PlayMusic(bool play)
    {
        // The theme check runs on every call, including when play is false.
        ThemeController.instance.CheckThemeStatus();

        if(play)
        {
            if(devilled == true)
            {
                audioSource.clip = DevilMusic;
            }
            else if(angelled == true)
            {
                audioSource.clip = AngelMusic;
            }
            else if(wizarded == true)
            {
                audioSource.clip = WizardMusic;
            }
            else if(thugged == true)
            {
                audioSource.clip = ThugMusic;
            }
            else if(caved == true)
            {
                audioSource.clip = CavemanMusic;
            }
            else
            {
                 audioSource.clip = NormalBGMusic ;
            }

            // A call while a track is already playing does not call Play again, so the track is
            // not restarted.
            if(!audioSource.isPlaying)
            {
                audioSource.Play();
            }
        }
        else if(audioSource.isPlaying)
        {
            audioSource.Stop();
        }
    }
}
