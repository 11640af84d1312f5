/*
 * Marks one of four choices with a check icon: each public method turns its own icon on and the
 * other three off.
 */
using UnityEngine;

public class SapkaController : MonoBehaviour {

    /// <summary>
    /// Needs at least four entries, else IndexOutOfRangeException: index 0 Halo, 1 Horn, 2
    /// PointedHat, 3 ThugGear.
    /// </summary>
    [SerializeField]GameObject[] checkIcons;

    public void Halo()
    {
        checkIcons[0].SetActive(true);
        checkIcons[1].SetActive(false);
        checkIcons[2].SetActive(false);
        checkIcons[3].SetActive(false);
    }
    public void Horn()
    {
        checkIcons[0].SetActive(false);
        checkIcons[1].SetActive(true);
        checkIcons[2].SetActive(false);
        checkIcons[3].SetActive(false);
    }
    public void PointedHat()
    {
        checkIcons[0].SetActive(false);
        checkIcons[1].SetActive(false);
        checkIcons[2].SetActive(true);
        checkIcons[3].SetActive(false);
    }
    public void ThugGear()
    {
        checkIcons[0].SetActive(false);
        checkIcons[1].SetActive(false);
        checkIcons[2].SetActive(false);
        checkIcons[3].SetActive(true);
    }
}
