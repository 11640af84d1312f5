using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The start: does the engine's part on the stand-in. It launches the Splash scene, presses Start
/// twice in the main menu (the tutorial, then the run), holds the sticks now and then and lets the
/// run go on until game over, printing the HUD about once a second of game time.
/// </summary>
public static class Program
{
	static string Hud(string name) => Scenes.Made[name].GetComponent<Text>().text;

	public static void Main()
	{
		UnityEngine.Random.InitState(7);
		Scenes.Register();
		SceneManager.LoadScene("Splash");
		while (Application.loadedLevelName != "MainMenu") Host.Frame();
		Host.Frame();
		Console.WriteLine("Main menu after " + Time.time.ToString("F2") + " s");

		var menu = GameObject.Find("MainMenu").GetComponent<MainMenuController>();
		menu.StartGame();
		menu.StartGame();
		while (Application.loadedLevelName != "Gameplay") Host.Frame();
		Console.WriteLine("Run started");

		int lives = int.MaxValue;
		var press = new PointerEventData();
		for (int frame = 1; frame <= 60 * 50 * 10; frame++)
		{
			Host.Frame();
			if (!Scenes.Made["GameplayController"]) continue;
			if (PlayerScore.lifeCount < lives && lives != int.MaxValue)
				Console.WriteLine("Life lost: " + PlayerScore.lifeCount + " left");
			lives = PlayerScore.lifeCount;
			if (Scenes.Made["GameOverPanel"].activeSelf) break;
			// Every two seconds hold a stick for half a second, left and right in turn.
			var left = GameObject.Find("Left").GetComponent<JoyStick>();
			var right = GameObject.Find("Right").GetComponent<JoyStick>();
			if (frame % 100 == 0) (frame % 200 == 0 ? left : right).OnPointerDown(press);
			if (frame % 100 == 25) left.OnPointerUp(press);
			if (frame % 50 == 0)
				Console.WriteLine("t=" + Time.time.ToString("F0") + "s  score " + Hud("ScoreText") + "  coins " + Hud("CoinText") + "  lives " + Hud("LifeText"));
		}

		Console.WriteLine("Game over: " + Scenes.Made["DiedByWhat"].GetComponent<Text>().text + " score " + Hud("GameOverScore") + ", coins " + Hud("GameOverCoins"));
		Console.WriteLine("Best medium score " + GamePreferences.GetMediumHighScore() + ", shop balance " + PlayerPrefs.GetInt("shopCoin"));
	}
}
