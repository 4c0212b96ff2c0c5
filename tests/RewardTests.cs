/*
 * Tests rewarded videos started from dialogs: each pays within its ad type's range and opens the
 * reward dialog when it pays. It also checks that the rewarded-video handler credits the
 * configured amount and records its time.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RewardTests : GameTest
{
	public RewardTests()
	{
		Installed(0, 0);
		Launch();
	}

	/// <summary>
	/// Type 18 pays 20 to 30, type 9 pays 25 to 40 and type 15 pays nothing; a zero maximum means
	/// no reward dialog is expected.
	/// </summary>
	[Theory]
	[InlineData(18, 20, 30)]
	[InlineData(9, 25, 40)]
	[InlineData(15, 0, 0)]
	public void DialogVideosPayByTheirAdType(int type, int min, int max)
	{
		if (type == UnLockSDKController.showAdsType_shop_close)
		{
			new GameObject("ShopClose").AddComponent<RewardDialogCloseShop>().ShowAds();
		}
		else
		{
			Sdk.showAdsType = type;
			new GameObject("Hint").AddComponent<RewardDialogWatchVideo>().ShowAds();
		}
		Assert.EndsWith("_rewardvideo|" + type, AndroidJavaObject.calls.Last());
		Engine.Update(1);

		Assert.InRange(Balance, min, max);
		Assert.Equal(max > 0, GameObject.Find("RewardUnlockAds(Clone)") != null);
	}

	[Fact]
	public void RewardedVideoHandlerShowsAndCreditsTheConfiguredAmount()
	{
		Find<RewardedVideoCallBack>("RewardedVideoCallBack").HandleRewardBasedVideoRewarded(null);

		int amount = ConfigController.Config.rewardedVideoAmount;
		Assert.Equal(amount, Balance);
		Assert.Equal(" X " + amount, Find<RewardedVideoDialog>("RewardedVideo(Clone)").amountText.text);
		Assert.True(PlayerPrefs.HasKey("action_time_rewarded_video"));
	}
}
