/*
 * Shows one check mark among five wearable icons, just as the item selector does. Each public
 * method turns on its own index and turns off the other four, so the last call decides which check
 * shows.
 */
using UnityEngine;

public class HairController : MonoBehaviour
{

    /// <summary>
    /// Needs at least five entries, in the order Cloak, Necklace, Tail, Armor, pWing. Each method
    /// indexes 0 to 4 directly, so a shorter array throws IndexOutOfRangeException.
    /// </summary>
    [SerializeField] private GameObject[] checkIcons;

    public void Cloak()
    {
        checkIcons[0].SetActive(true);

        checkIcons[1].SetActive(false);
        checkIcons[2].SetActive(false);
        checkIcons[3].SetActive(false);
        checkIcons[4].SetActive(false);
    }

    public void Necklace()
    {
        checkIcons[1].SetActive(true);

        checkIcons[0].SetActive(false);
        checkIcons[2].SetActive(false);
        checkIcons[3].SetActive(false);
        checkIcons[4].SetActive(false);
    }

    public void Tail()
    {
        checkIcons[2].SetActive(true);

        checkIcons[0].SetActive(false);
        checkIcons[1].SetActive(false);
        checkIcons[3].SetActive(false);
        checkIcons[4].SetActive(false);
    }

    public void Armor()
    {
        checkIcons[3].SetActive(true);

        checkIcons[0].SetActive(false);
        checkIcons[1].SetActive(false);
        checkIcons[2].SetActive(false);
        checkIcons[4].SetActive(false);
    }

    public void pWing()
    {
        checkIcons[4].SetActive(true);

        checkIcons[0].SetActive(false);
        checkIcons[1].SetActive(false);
        checkIcons[2].SetActive(false);
        checkIcons[3].SetActive(false);
    }
}
