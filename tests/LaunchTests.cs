/*
 * Tests launches from saved PlayerPrefs. The first launch logs in once and goes to the unlocked
 * level in the game scene. A later launch on a new day shows a boot ad, counts a sign-in day and
 * opens the daily dialog. It also tests CheckBootShowDailyReward's window.
 */
using UnityEngine;
using Xunit;

public class LaunchTests : GameTest
{
	[Fact]
	public void FirstLaunchLogsInOnceRecordsTheBootAndGoesToTheUnlockedLevel()
	{
		// Set to -1 so the assertion proves the launch wrote the unlocked level.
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
		// Reloading without Launch keeps the static login flags, so no second login call is made.
		Engine.Update(1);
		Assert.Single(AndroidJavaObject.calls);
	}

	[Fact]
	public void LaterLaunchShowsOneBootAdAndOnANewDayCountsTheSignInAndOpensTheDailyDialog()
	{
		Installed(2, 1, signInDays: 3);
		Launch();

		Assert.Single(AndroidJavaObject.calls, "CallIntAds 20005_level_interstitialspic|3");
		Assert.Equal(4, PlayerPrefs.GetInt(UnLockSDKController.unlock_key_keep_sigin_days));
		Assert.NotNull(GameObject.Find("RewardDaily(Clone)"));
		Assert.DoesNotContain("CallPhoneRemoveAds", AndroidJavaObject.calls);
		Assert.NotEqual(Scenes.GameScene, Scene);

		// Launched again the same day: a boot ad for this session, but no new sign-in day.
		Launch();
		Assert.Single(AndroidJavaObject.calls, "CallIntAds 20005_level_interstitialspic|3");
		Assert.Equal(4, PlayerPrefs.GetInt(UnLockSDKController.unlock_key_keep_sigin_days));
		Assert.Null(GameObject.Find("RewardDaily(Clone)"));
	}

	[Theory]
	[InlineData(3, true, false)]
	[InlineData(0, false, false)]
	[InlineData(3, false, true)]
	[InlineData(8, false, false)]
	public void DailyRewardAtBootOnlyWhenTheLastLaunchWasOneToSevenDaysAgo(int lastBootDaysAgo, bool firstBoot, bool expected)
	{
		// First boot is ten days back. A last boot 3 days ago expects true only when is_FirstBoot
		// is false, while 0 or 8 days expect false.
		Installed(10, lastBootDaysAgo);
		UnLockSDKController.InitUnLockSDKController();
		UnLockSDKController.is_FirstBoot = firstBoot;
		Assert.Equal(expected, UnLockSDKController.Instance.CheckBootShowDailyReward());
	}
}
