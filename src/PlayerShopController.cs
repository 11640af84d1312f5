/*
 * Applies the player's bought cosmetics at scene start from PlayerPrefs flags: a body colour with
 * its shine object, and at most one held item.
 */
using UnityEngine;

public class PlayerShopController : MonoBehaviour {

    public GameObject kilic;
    public GameObject devilFork;
    public GameObject asa;
    public GameObject PLAYER;
    public GameObject popalloon;
    public GameObject melekasa;
    public GameObject shineGolden;
    public GameObject shineSilver;
    public GameObject shineBronze;

    private void Start()
    {
        // These checks are independent, so when several are owned every matching shine turns on
        // but the last colour set wins: Bronze over Silver over Golden, the same order PlayerScore
        // uses to restore colour.
        if (PlayerPrefs.GetInt("GoldenJack") == 1)
        {
            PLAYER.GetComponent<SpriteRenderer>().color = new Color32(255, 215, 0, 255);
            shineGolden.SetActive(true);
        }
        if (PlayerPrefs.GetInt("SilverJack") == 1)
        {
            PLAYER.GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
            shineSilver.SetActive(true);
        }
        if (PlayerPrefs.GetInt("BronzeJack") == 1)
        {
            PLAYER.GetComponent<SpriteRenderer>().color = new Color32(205, 127, 50, 255);
            shineBronze.SetActive(true);
        }

        // Only the first owned item in this order is shown; with none owned, this object
        // deactivates itself.
        if(PlayerPrefs.GetInt("WizardStuff") == 1)
        {
            asa.SetActive(true);
        }
        else if(PlayerPrefs.GetInt("PopalloonItem") == 1)
        {
            popalloon.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Sword") == 1)
        {
            kilic.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Trident") == 1)
        {
            devilFork.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("MagicWand") == 1)
        {
            melekasa.SetActive(true);
        }
        else
        {
            gameObject.SetActive(false);
        }
    }
}
