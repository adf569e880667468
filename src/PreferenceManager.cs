/*
 * Stores the highest unlocked level in PlayerPrefs; until something is stored, it reads as 1.
 */
using UnityEngine;

public static class PreferenceManager {
	const string LEVEL_LOCKING_INDEX = "LevelLockingIndex";

	public static int getLevelLockingIndex () {
		return PlayerPrefs.GetInt (LEVEL_LOCKING_INDEX, 1);
	}

	public static void setLevelLockingIndex (int index) {
		PlayerPrefs.SetInt (LEVEL_LOCKING_INDEX, index);
	}
}
