/*
 * Tests the daily sign-in dialogs: which days show as claimed or open, claiming a day through the
 * get dialog, the pending win shown on close, and the day's video reward with and without removed
 * ads. Open shows a fresh clone over the current dialog and finds it by its clone name.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DailyTests : GameTest
{
	static T Open<T>(DialogType type) where T : Dialog
	{
		DialogController.instance.ShowDialog(type, DialogShow.OVER_CURRENT);
		// One 0.1 s frame runs the clone's Start before its fields are read.
		Engine.Update(0.1f);
		return Find<T>(type + "(Clone)");
	}

	/// <summary>
	/// Markers read left to right as days 0 to 7. With 3 sign-in days and day 1 claimed, only day 1
	/// is marked and days 0 and 2 are open. With 9, all days are marked and none is open.
	/// </summary>
	[Theory]
	[InlineData(-1, "00000000", "00000000")]
	[InlineData(9, "11111111", "00000000")]
	[InlineData(3, "01000000", "10100000")]
	public void DaysShowClaimedOpenOrLockedFromSignInDaysAndClaimedDays(int signInDays, string claimed, string open)
	{
		Installed(0, 0, signInDays);
		PlayerPrefs.SetInt(UnLockSDKController.unlock_key_receive_reward_day_ + 1, 1);
		Launch();

		RewardDialogDaily daily = Open<RewardDialogDaily>(DialogType.RewardDaily);
		Assert.Equal(claimed, string.Concat(daily.receivedGO.Select(g => g.activeSelf ? '1' : '0')));
		Assert.Equal(open, string.Concat(daily.daydGO.Select(g => g.GetComponent<Button>().interactable ? '1' : '0')));
	}

	[Fact]
	public void ChoosingADayOpensItsClaimAndGetCreditsAndMarksIt()
	{
		Installed(1, 1, signInDays: 2);
		Launch();
		RewardDialogDaily daily = Find<RewardDialogDaily>("RewardDaily(Clone)");
		daily.OnClickDailyHelp();
		Assert.True(daily.DailyHelpContent.activeSelf);
		daily.CloseDailyHelp();
		Assert.False(daily.DailyHelpContent.activeSelf);

		daily.OnClickDailyReward(2);
		Engine.Update(1);
		Assert.Null(GameObject.Find("RewardDaily(Clone)"));
		RewardDialogDailyGet get = Find<RewardDialogDailyGet>("RewardDailyGet(Clone)");
		Assert.Equal(" X 80", get.dailyRewardNum.text);
		get.DailyReward_Get();
		Assert.Equal(80, Balance);
		Assert.Equal(1, PlayerPrefs.GetInt(UnLockSDKController.unlock_key_receive_reward_day_ + 2));
		Assert.Null(GameObject.Find("RewardDailyGet(Clone)"));
	}

	[Fact]
	public void ClosingTheDailyDialogShowsThePendingWin()
	{
		Installed(0, 0);
		Launch();
		Sdk.is_show_win_after_daily = true;
		Open<RewardDialogDaily>(DialogType.RewardDaily).CloseDaily();
		Engine.Update(1);
		Assert.Null(GameObject.Find("RewardDaily(Clone)"));
		Assert.NotNull(GameObject.Find("Win(Clone)"));
	}

	[Fact]
	public void WatchingTheDaysVideoCreditsTwiceItsRewardUnlessAdsAreRemoved()
	{
		Installed(0, 0);
		Launch();
		Sdk.current_receivedRewardDay = 4;
		Open<RewardDialogDailyGet>(DialogType.RewardDailyGet).DailyReward_WatchVideo();
		// The ad type 5 follows the '|'. The answer a frame later sends it back, after which the
		// test expects 200 credited and day 4 marked.
		Assert.Equal("CallRewardedVideoAds 20022_dailybonus_rewardvideo|5", AndroidJavaObject.calls.Last());
		Engine.Update(1);
		Assert.Equal(200, Balance);
		Assert.Equal(1, PlayerPrefs.GetInt(UnLockSDKController.unlock_key_receive_reward_day_ + 4));

		// With ads removed, the watch button is disabled and no second video is requested.
		Sdk.isRemoveAds = true;
		RewardDialogDailyGet get = Open<RewardDialogDailyGet>(DialogType.RewardDailyGet);
		Assert.False(get.watchAdsGO.GetComponent<Button>().interactable);
		get.DailyReward_WatchVideo();
		Assert.Single(AndroidJavaObject.calls, c => c.StartsWith("CallRewardedVideoAds"));
	}
}
