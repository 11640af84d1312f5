using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Scenes;

/// <summary>
/// A fresh launch for each test: the stand-in's world is cleared and the game's statics are set
/// back to their defaults, as a new process would have them. The scenes are the example's.
/// </summary>
public abstract class GameTest
{
	protected GameTest()
	{
		Host.Reset();
		foreach (var type in typeof(GameManager).Assembly.GetTypes())
			foreach (var f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
		UnityEngine.Random.InitState(3);
		Made.Clear();
		Scenes.Register();
	}

	protected static T Get<T>(string name) where T : class => Made[name].GetComponent<T>();
	protected static string TextOf(string name) => Get<Text>(name).text;
	protected static bool On(string name) => Made[name].activeInHierarchy;
	protected static int Pref(string key) => PlayerPrefs.GetInt(key);
	/// <summary>The kept objects' parts; Made holds the later copies, which destroyed themselves.</summary>
	protected static string Banner => Host.Get<Text>(AchievementController.instance, "acName").text;
	protected static GameObject FadePanel => Host.Get<GameObject>(SceneFader.instance, "fadePanel");

	protected static void Until(Func<bool> done, float seconds = 30)
	{
		for (int i = 0; i < seconds * 50 && !done(); i++) Host.Frame();
		Assert.True(done(), "condition not reached in " + seconds + " s");
	}

	/// <summary>Loads a scene and runs the frame that builds, wakes and starts it.</summary>
	protected static void Load(string scene)
	{
		SceneManager.LoadScene(scene);
		Host.Frame();
	}

	/// <summary>Splash, then the main menu, as a player launches the game.</summary>
	protected static MainMenuController Launch()
	{
		Load("Splash");
		Until(() => Application.loadedLevelName == "MainMenu");
		return Get<MainMenuController>("MainMenu");
	}

	/// <summary>Presses Start twice (tutorial, then the run) and waits for Gameplay to start.</summary>
	protected static PlayerScore StartRun()
	{
		var menu = Launch();
		menu.StartGame();
		menu.StartGame();
		Until(() => Application.loadedLevelName == "Gameplay");
		Host.Frame();
		return Get<PlayerScore>("Player");
	}

	/// <summary>Moves a scene object onto the player, so their boxes meet on the next step.</summary>
	protected static void Touch(string name)
	{
		Made[name].SetActive(true);
		Made[name].transform.position = Made["Player"].transform.position;
		Host.Frame();
	}
}
