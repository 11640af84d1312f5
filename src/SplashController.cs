/*
 * Waits on the splash screen, starts Google Play Games sign-in, and then loads the main menu.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

public class SplashController : MonoBehaviour
{
    void Awake()
    {
        StartCoroutine(SplashImage());
    }
    IEnumerator SplashImage()
    {
        yield return new WaitForSeconds(2.2f);//Splash screen waits
        //Google login
        PlayGamesPlatform.Activate();
        GooglePlayGames.BasicApi.PlayGamesClientConfiguration config = new GooglePlayGames.BasicApi.PlayGamesClientConfiguration.Builder().Build();
        PlayGamesPlatform.InitializeInstance(config);
        // The sign-in result is ignored, so the menu loads one second later whether or not sign-in
        // succeeded.
        Social.localUser.Authenticate((bool success) => { });
        yield return new WaitForSeconds(1);
        SceneManager.LoadScene("MainMenu");//next page
    }
}
