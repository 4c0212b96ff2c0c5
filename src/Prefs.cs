/*
 * Read-only views of the unlocked world, sub-world and level in PlayerPrefs; each reads 0 when
 * unset.
 */
using UnityEngine;

public static class Prefs
{
	public static int unlockedWorld { get { return PlayerPrefs.GetInt("unlocked_world"); } }
	public static int unlockedSubWorld { get { return PlayerPrefs.GetInt("unlocked_sub_world"); } }
	public static int unlockedLevel { get { return PlayerPrefs.GetInt("unlocked_level"); } }
}
