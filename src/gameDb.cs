/*
 * Keeps the player's progress in Unity's PlayerPrefs, with each getter and setter pair bound to
 * one fixed key, so a value set anywhere is read back by any later get under that key. Counts and
 * the current level are ints with a fallback default. The one-time flags and the per-level unlock
 * flags are strings that count only when they equal "true". The numbered level accessors all go
 * through one private pair that builds the key from the level number, and getFinalLevel scans
 * those same keys from the top; GetFirstMission turns the result into a mission line.
 */
using UnityEngine;

/// <summary>
/// The player's saved progress over PlayerPrefs: totals, level and distance target, the one-time
/// flags ("true"/"false" strings, empty until first saved), and the level unlock flags, of which
/// missions keeps exactly one "true": the furthest level reached.
/// </summary>
public static class gameDb
{
	/// <summary>
	/// The mission of each level, 1 to 30, from the targets that missions checks.
	/// </summary>
	static readonly string[] missionText =
	{
		"Run 500 m",
		"Collect 300 coins",
		"Collect 300 coins and run 500 m",
		"Take 1 auto swap boost",
		"Jump 10 times",
		"Swap lanes 20 times",
		"Jump 20 times",
		"Take 1 auto jump boost",
		"Jump 25 times",
		"Run 200 m on the same track",
		"Jump 100 times",
		"Jump 10 times",
		"Jump 10 times",
		"Jump 10 times",
		"Jump 7 times and swap lanes 7 times",
		"Swap lanes 10 times",
		"Take 1 shield boost",
		"Jump 50 times",
		"Jump 50 times",
		"Run 500 m on the same track",
		"Jump 50 times",
		"Jump 60 times",
		"Jump 70 times",
		"Jump 80 times",
		"Jump 90 times",
		"Jump 100 times",
		"Take 1 auto jump, 1 auto swap and 1 shield boost",
		"Jump 30 times",
		"Jump 50 times",
		"Jump 100 times",
	};

	/// <summary>
	/// Each accessor reads or writes its key directly, with nothing cached, so a get always sees
	/// the last set. A key never written reads as the default passed, which is 0 for coins, gems
	/// and the distance target.
	/// </summary>
	public static int getTotalCoin() { return PlayerPrefs.GetInt("TotalCoin", 0); }
	public static void setTotalCoin(int val) { PlayerPrefs.SetInt("TotalCoin", val); }
	public static int getTotalGems() { return PlayerPrefs.GetInt("TotalGems", 0); }
	public static void setTotalGems(int val) { PlayerPrefs.SetInt("TotalGems", val); }
	/// <summary>
	/// A new player starts at level 1, not 0. The int key "Level" is separate from the string keys
	/// "Level1" to "Level30" that getLevelFlag builds, so neither overwrites the other.
	/// </summary>
	public static int getLevel() { return PlayerPrefs.GetInt("Level", 1); }
	public static void setLevel(int val) { PlayerPrefs.SetInt("Level", val); }
	public static int getDisTarget() { return PlayerPrefs.GetInt("DisTarget", 0); }
	public static void setDisTarget(int val) { PlayerPrefs.SetInt("DisTarget", val); }

	/// <summary>
	/// An unset flag reads as an empty string, which is neither "true" nor "false", so a test for
	/// either value fails for a new player.
	/// </summary>
	public static string getTut() { return PlayerPrefs.GetString("Tut", string.Empty); }
	public static void setTut(string val) { PlayerPrefs.SetString("Tut", val); }
	public static string getLike() { return PlayerPrefs.GetString("Like", string.Empty); }
	public static void setLike(string val) { PlayerPrefs.SetString("Like", val); }
	public static string getShare() { return PlayerPrefs.GetString("Share", string.Empty); }
	public static void setShare(string val) { PlayerPrefs.SetString("Share", val); }
	public static string getLB() { return PlayerPrefs.GetString("LB", string.Empty); }
	public static void setLB(string val) { PlayerPrefs.SetString("LB", val); }
	public static string getAdFree() { return PlayerPrefs.GetString("AdFree", string.Empty); }
	/// <summary>
	/// Named saveAdFree rather than set, but it stores the string the same way as the other
	/// setters.
	/// </summary>
	public static void saveAdFree(string val) { PlayerPrefs.SetString("AdFree", val); }
	public static string getAutoSwap() { return PlayerPrefs.GetString("AutoSwap", string.Empty); }
	public static void setAutoSwap(string val) { PlayerPrefs.SetString("AutoSwap", val); }
	public static string getAutoJump() { return PlayerPrefs.GetString("AutoJump", string.Empty); }
	public static void setAutoJump(string val) { PlayerPrefs.SetString("AutoJump", val); }
	public static string getSheild() { return PlayerPrefs.GetString("Sheild", string.Empty); }
	public static void setSheild(string val) { PlayerPrefs.SetString("Sheild", val); }
	public static string getCrowns() { return PlayerPrefs.GetString("Crowns", string.Empty); }
	public static void setCrowns(string val) { PlayerPrefs.SetString("Crowns", val); }
	public static string GetLoadScene() { return PlayerPrefs.GetString("LoadScene", string.Empty); }
	public static void SetLoadScene(string val) { PlayerPrefs.SetString("LoadScene", val); }
	/// <summary>
	/// BuyItem is only read in this class, and it gives an empty string until something stores it.
	/// </summary>
	public static string GetBuyItem() { return PlayerPrefs.GetString("BuyItem", string.Empty); }

	/// <summary>
	/// Volume is stored as a float, and this class has no getter for it.
	/// </summary>
	public static void setVolume(float val) { PlayerPrefs.SetFloat("Volume", val); }

	/// <summary>
	/// Level 1's flag reads "true" until it is first set, so a new player can complete level 1.
	/// </summary>
	static string getLevelFlag(int level)
	{
		// Builds the key from the number, so level 7 uses "Level7". Only level 1 falls back to
		// "true"; an unset flag for any other level reads as empty and so is not counted as
		// unlocked.
		return PlayerPrefs.GetString("Level" + level, level == 1 ? "true" : string.Empty);
	}

	static void setLevelFlag(int level, string val)
	{
		// Stores the string as given, and getFinalLevel ignores any value but exactly "true".
		PlayerPrefs.SetString("Level" + level, val);
	}

	/// <summary>
	/// Each numbered wrapper only fixes the level number it passes on, so getLevel12 is
	/// getLevelFlag(12).
	/// </summary>
	public static string getLevel1() { return getLevelFlag(1); }
	public static void setLevel1(string val) { setLevelFlag(1, val); }
	public static string getLevel2() { return getLevelFlag(2); }
	public static void setLevel2(string val) { setLevelFlag(2, val); }
	public static string getLevel3() { return getLevelFlag(3); }
	public static void setLevel3(string val) { setLevelFlag(3, val); }
	public static string getLevel4() { return getLevelFlag(4); }
	public static void setLevel4(string val) { setLevelFlag(4, val); }
	public static string getLevel5() { return getLevelFlag(5); }
	public static void setLevel5(string val) { setLevelFlag(5, val); }
	public static string getLevel6() { return getLevelFlag(6); }
	public static void setLevel6(string val) { setLevelFlag(6, val); }
	public static string getLevel7() { return getLevelFlag(7); }
	public static void setLevel7(string val) { setLevelFlag(7, val); }
	public static string getLevel8() { return getLevelFlag(8); }
	public static void setLevel8(string val) { setLevelFlag(8, val); }
	public static string getLevel9() { return getLevelFlag(9); }
	public static void setLevel9(string val) { setLevelFlag(9, val); }
	public static string getLevel10() { return getLevelFlag(10); }
	public static void setLevel10(string val) { setLevelFlag(10, val); }
	public static string getLevel11() { return getLevelFlag(11); }
	public static void setLevel11(string val) { setLevelFlag(11, val); }
	public static string getLevel12() { return getLevelFlag(12); }
	public static void setLevel12(string val) { setLevelFlag(12, val); }
	public static string getLevel13() { return getLevelFlag(13); }
	public static void setLevel13(string val) { setLevelFlag(13, val); }
	public static string getLevel14() { return getLevelFlag(14); }
	public static void setLevel14(string val) { setLevelFlag(14, val); }
	public static string getLevel15() { return getLevelFlag(15); }
	public static void setLevel15(string val) { setLevelFlag(15, val); }
	public static string getLevel16() { return getLevelFlag(16); }
	public static void setLevel16(string val) { setLevelFlag(16, val); }
	public static string getLevel17() { return getLevelFlag(17); }
	public static void setLevel17(string val) { setLevelFlag(17, val); }
	public static string getLevel18() { return getLevelFlag(18); }
	public static void setLevel18(string val) { setLevelFlag(18, val); }
	public static string getLevel19() { return getLevelFlag(19); }
	public static void setLevel19(string val) { setLevelFlag(19, val); }
	public static string getLevel20() { return getLevelFlag(20); }
	public static void setLevel20(string val) { setLevelFlag(20, val); }
	public static string getLevel21() { return getLevelFlag(21); }
	public static void setLevel21(string val) { setLevelFlag(21, val); }
	public static string getLevel22() { return getLevelFlag(22); }
	public static void setLevel22(string val) { setLevelFlag(22, val); }
	public static string getLevel23() { return getLevelFlag(23); }
	public static void setLevel23(string val) { setLevelFlag(23, val); }
	public static string getLevel24() { return getLevelFlag(24); }
	public static void setLevel24(string val) { setLevelFlag(24, val); }
	public static string getLevel25() { return getLevelFlag(25); }
	public static void setLevel25(string val) { setLevelFlag(25, val); }
	public static string getLevel26() { return getLevelFlag(26); }
	public static void setLevel26(string val) { setLevelFlag(26, val); }
	public static string getLevel27() { return getLevelFlag(27); }
	public static void setLevel27(string val) { setLevelFlag(27, val); }
	public static string getLevel28() { return getLevelFlag(28); }
	public static void setLevel28(string val) { setLevelFlag(28, val); }
	public static string getLevel29() { return getLevelFlag(29); }
	public static void setLevel29(string val) { setLevelFlag(29, val); }
	/// <summary>
	/// Level 30 has no getter wrapper, so its flag is read only through getLevelFlag, in
	/// getFinalLevel's scan.
	/// </summary>
	public static void setLevel30(string val) { setLevelFlag(30, val); }

	/// <summary>
	/// The furthest level reached: the highest level whose unlock flag reads "true".
	/// </summary>
	public static int getFinalLevel()
	{
		// Scans from 30 down so that the highest "true" flag wins even if more than one is set,
		// and stops at 2 because level 1 is the fallback anyway. Example: with Level4 and Level9
		// both "true", the loop returns 9 on its twenty-second check.
		for (int level = 30; level > 1; level--)
		{
			// The comparison is exact and case-sensitive, so "True" or " true" does not count.
			if (getLevelFlag(level) == "true")
			{
				return level;
			}
		}
		// Reached when no flag from 2 to 30 is "true", as for a new player, whatever level 1's
		// flag holds. The result is therefore always 1 to 30.
		return 1;
	}

	/// <summary>
	/// The mission of the furthest level, the first one not yet completed, e.g. "Level 1: Run 500 m".
	/// </summary>
	public static string GetFirstMission()
	{
		int level = getFinalLevel();
		// The level is always 1 to 30, so level - 1 always indexes one of the 30 texts; level 3
		// gives "Level 3: Collect 300 coins and run 500 m".
		return "Level " + level + ": " + missionText[level - 1];
	}
}
