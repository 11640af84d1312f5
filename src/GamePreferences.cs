/*
 * Reads and writes the game's saved settings through PlayerPrefs, one named int key per value:
 * three difficulty flags, a high score and a coin score per difficulty, and the music state. Each
 * getter and setter touches only its own key, so no stored value depends on another.
 */
using UnityEngine;

/// <summary>
/// The saved settings and records, one PlayerPrefs key per value. Difficulty flags read 1 for the
/// chosen difficulty; the music state reads 1 for on and 0 for off.
/// </summary>
public static class GamePreferences
{
	#region KEYS
	public const string EasyDifficulty = "EasyDifficulty";
	public const string MediumDifficulty = "MediumDifficulty";
	public const string HardDifficulty = "HardDifficulty";

	public const string EasyHighScore = "EasyHighScore";
	public const string MediumHighScore = "MediumHighScore";
	public const string HardHighScore = "HardHighScore";

	public const string EasyCoinScore = "EasyCoinScore";
	public const string MediumCoinScore = "MediumCoinScore";
	public const string HardCoinScore = "HardCoinScore";

	public const string MusicState = "MusicState";
	#endregion

	#region DIFFICULTY
	public static int GetEasyDiffuculty()
	{
		// GetInt without a default gives 0 for a key never set. On a fresh install every
		// difficulty therefore reads 0, none chosen, and the music state reads 0, off.
		return PlayerPrefs.GetInt(EasyDifficulty);
	}

	/// <summary>
	/// Setting one flag leaves the other two untouched. A caller switching difficulty must clear
	/// the others itself, or two flags can read 1 at once.
	/// </summary>
	public static void SetEasyDiffuculty(int value)
	{
		PlayerPrefs.SetInt(EasyDifficulty, value);
	}

	public static int GetMediumDiffuculty()
	{
		return PlayerPrefs.GetInt(MediumDifficulty);
	}

	public static void SetMediumDiffuculty(int value)
	{
		PlayerPrefs.SetInt(MediumDifficulty, value);
	}

	public static int GetHardDiffuculty()
	{
		return PlayerPrefs.GetInt(HardDifficulty);
	}

	public static void SetHardDiffuculty(int value)
	{
		PlayerPrefs.SetInt(HardDifficulty, value);
	}
	#endregion

	#region HIGH_SCORES
	public static int GetEasyHighScore()
	{
		return PlayerPrefs.GetInt(EasyHighScore);
	}

	public static void SetEasyHighScore(int score)
	{
		// Stores whatever is passed, even a lower score; comparing against the stored record is
		// left to the caller.
		PlayerPrefs.SetInt(EasyHighScore, score);
	}

	public static int GetMediumHighScore()
	{
		return PlayerPrefs.GetInt(MediumHighScore);
	}

	public static void SetMediumHighScore(int score)
	{
		PlayerPrefs.SetInt(MediumHighScore, score);
	}

	public static int GetHardHighScore()
	{
		return PlayerPrefs.GetInt(HardHighScore);
	}

	public static void SetHardHighScore(int score)
	{
		PlayerPrefs.SetInt(HardHighScore, score);
	}
	#endregion

	#region COIN_SCORES
	public static int GetEasyCoinScore()
	{
		return PlayerPrefs.GetInt(EasyCoinScore);
	}

	public static void SetEasyCoinScore(int coins)
	{
		PlayerPrefs.SetInt(EasyCoinScore, coins);
	}

	public static int GetMediumCoinScore()
	{
		return PlayerPrefs.GetInt(MediumCoinScore);
	}

	public static void SetMediumCoinScore(int coins)
	{
		PlayerPrefs.SetInt(MediumCoinScore, coins);
	}

	public static int GetHardCoinScore()
	{
		return PlayerPrefs.GetInt(HardCoinScore);
	}

	public static void SetHardCoinScore(int coins)
	{
		PlayerPrefs.SetInt(HardCoinScore, coins);
	}
	#endregion

	#region MUSIC
	public static int GetMusicState()
	{
		return PlayerPrefs.GetInt(MusicState);
	}

	public static void SetMusicState(int state)
	{
		PlayerPrefs.SetInt(MusicState, state);
	}
	#endregion
}
