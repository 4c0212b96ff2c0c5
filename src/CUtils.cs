using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class CUtils
{
	// This build has no screen fader, so useScreenFader changes nothing.
	public static void LoadScene(int sceneIndex, bool useScreenFader = false)
	{
		SceneManager.LoadScene(sceneIndex);
	}

	public static void SetActionTime(string actionName)
	{
		PlayerPrefs.SetString("action_time_" + actionName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
	}
}
