/*
 * Shows one check mark among six item icons. Each public method turns on the icon at its own index
 * and turns off the other five, so whichever method ran last decides which check is visible. The
 * methods share only the checkIcons array, read no other state and can be called in any order.
 */
using UnityEngine;

public class GlassController : MonoBehaviour
{

    /// <summary>
    /// Needs at least six entries. Index order must match the methods: 0 WizardStuff, 1 Sword,
    /// 2 PopalloonItem, 3 Trident, 4 Radio, 5 MagicWand.
    /// </summary>
    [SerializeField] private GameObject[] checkIcons;
    
    public GameObject Popalloon;
    public GameObject PopalloonOwned;
    
    public void WizardStuff()
    {
        checkIcons[0].SetActive(true);

        checkIcons[1].SetActive(false);
        checkIcons[2].SetActive(false);
        checkIcons[3].SetActive(false);
        checkIcons[4].SetActive(false);
        checkIcons[5].SetActive(false);
    }

    public void Sword()
    {
        checkIcons[1].SetActive(true);

        checkIcons[0].SetActive(false);
        checkIcons[2].SetActive(false);
        checkIcons[3].SetActive(false);
        checkIcons[4].SetActive(false);
        checkIcons[5].SetActive(false);
    }

    public void PopalloonItem()
    {
        checkIcons[2].SetActive(true);

        checkIcons[0].SetActive(false);
        checkIcons[1].SetActive(false);
        checkIcons[3].SetActive(false);
        checkIcons[4].SetActive(false);
        checkIcons[5].SetActive(false);
    }

    public void Trident()
    {
        checkIcons[3].SetActive(true);

        checkIcons[0].SetActive(false);
        checkIcons[1].SetActive(false);
        checkIcons[2].SetActive(false);
        checkIcons[4].SetActive(false);
        checkIcons[5].SetActive(false);
    }

    public void Radio()
    {
        checkIcons[4].SetActive(true);

        checkIcons[0].SetActive(false);
        checkIcons[1].SetActive(false);
        checkIcons[2].SetActive(false);
        checkIcons[3].SetActive(false);
        checkIcons[5].SetActive(false);
    }

    public void MagicWand()
    {
        // Each method sets its own icon first, so if an entry is unassigned, the call throws
        // partway through and leaves earlier icons already changed; the one-check state holds only
        // when all six slots are filled.
        checkIcons[5].SetActive(true);
        
        checkIcons[0].SetActive(false);
        checkIcons[1].SetActive(false);
        checkIcons[2].SetActive(false);
        checkIcons[3].SetActive(false);
        checkIcons[4].SetActive(false);
    }
}
