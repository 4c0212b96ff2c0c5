using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The engine, PlayerPrefs and the controller's flags are static: each test starts from a new install.
public abstract class GameTest
{
	protected GameTest()
	{
		Engine.Quit();
		PlayerPrefs.DeleteAll();
	}

	// A new launch of the app, as a new process: home scene loaded, then the engine run.
	protected static void Launch(float seconds = 1)
	{
		Engine.Quit();
		UnLockSDKController.is_FirstBoot = UnLockSDKController.is_OnLinkLogin = UnLockSDKController.is_hasShowBootAds = false;
		AndroidJavaObject.calls.Clear();
		HomeScene.Load();
		Engine.Update(seconds);
	}

	// As if the app was first launched, and last launched, that many days ago.
	protected static void Installed(int firstBootDaysAgo, int lastBootDaysAgo, int signInDays = 1)
	{
		PlayerPrefs.SetInt(UnLockSDKController.unlock_key_is_firstboot, 1);
		PlayerPrefs.SetString(UnLockSDKController.unlock_key_firstboot_time, DateTime.Now.AddDays(-firstBootDaysAgo).ToString("yyyy-MM-dd HH:mm:ss"));
		PlayerPrefs.SetString(UnLockSDKController.unlock_key_lastboot_time, DateTime.Now.AddDays(-lastBootDaysAgo).ToString("yyyy-MM-dd HH:mm:ss"));
		PlayerPrefs.SetInt(UnLockSDKController.unlock_key_keep_sigin_days, signInDays);
	}

	protected static UnLockSDKController Sdk { get { return UnLockSDKController.Instance; } }
	protected static int Balance { get { return PlayerPrefs.GetInt(CurrencyController.BALANCE_KEY); } }
	protected static int Scene { get { return SceneManager.GetActiveScene().buildIndex; } }

	protected static T Find<T>(string name) where T : Component
	{
		return GameObject.Find(name)?.GetComponent<T>();
	}
}
