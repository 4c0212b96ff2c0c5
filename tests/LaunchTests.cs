using UnityEngine;
using Xunit;

public class LaunchTests : GameTest
{
	[Fact]
	public void FirstLaunchLogsInOnceRecordsTheBootAndGoesToTheUnlockedLevel()
	{
		GameState.currentLevel = -1;
		Launch();

		Assert.Equal(new[] { "CallOneLinkAdsLogin 0" }, AndroidJavaObject.calls);
		Assert.Equal(1, PlayerPrefs.GetInt(UnLockSDKController.unlock_key_is_firstboot));
		Assert.Equal(1, PlayerPrefs.GetInt(UnLockSDKController.unlock_key_keep_sigin_days));
		Assert.NotEqual("", PlayerPrefs.GetString(UnLockSDKController.unlock_key_firstboot_time));
		Assert.Equal(Prefs.unlockedLevel, GameState.currentLevel);
		Assert.Equal(Scenes.GameScene, Scene);

		// Back on the home screen in the same session: no second login.
		HomeScene.Load();
		Engine.Update(1);
		Assert.Single(AndroidJavaObject.calls);
	}
}
