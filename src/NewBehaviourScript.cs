/*
 * Forwards a rewarded-video request to the shared admobController instance.
 */
using UnityEngine;
using UnityEngine.UI;

public class NewBehaviourScript : MonoBehaviour
{
    public void ShowRewardedAd()
    {
        admobController.instance.ShowRewardBasedVideo();
    }
}
