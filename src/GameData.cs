using UnityEngine;

/// <summary>
/// Saved settings and records over PlayerPrefs. The sound and tutorial flags are "true" or
/// "false", and empty before they are first saved.
/// </summary>
public static class GameData
{
	public static string LoadSound()
	{
		return PlayerPrefs.GetString("Sound", string.Empty);
	}

	public static void SaveSound(string val)
	{
		PlayerPrefs.SetString("Sound", val);
	}

	/// <summary>
	/// The best distance, in whole metres.
	/// </summary>
	public static int LoadDistance()
	{
		return PlayerPrefs.GetInt("Distance", 0);
	}

	public static void SaveDistance(int val)
	{
		PlayerPrefs.SetInt("Distance", val);
	}

	public static string LoadTutorial()
	{
		return gameDb.getTut();
	}

	public static void SaveTutorial(string val)
	{
		gameDb.setTut(val);
	}
}
