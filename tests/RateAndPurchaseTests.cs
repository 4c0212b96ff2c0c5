/*
 * Tests the rate reward, purchases and removing ads. Rating pays when the player comes back from
 * the store, and only the first return pays 200, however often Yes is clicked; No opens no store.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RateAndPurchaseTests : GameTest
{
	[Fact]
	public void RateYesOpensTheStoreAndComingBackPays200OnceEver()
	{
		Installed(0, 0);
		Launch();

		Find<ShowRateDialog>("ShowRateDialog").Show();
		Find<RateDialog>("Rate(Clone)").OnYesClick();
		Assert.Null(GameObject.Find("Rate(Clone)"));
		Assert.Equal("CallOpenGooglePlay asd", AndroidJavaObject.calls.Last());
		Engine.Focus(false);
		Engine.Focus(true);
		Assert.Equal(200, Balance);
		Assert.NotNull(GameObject.Find("RewardUnlockAds(Clone)"));

		Find<ShowRateDialog>("ShowRateDialog").Show();
		Find<RateDialog>("Rate(Clone)").OnYesClick();
		Engine.Focus(false);
		Engine.Focus(true);
		Assert.Equal(200, Balance);

		Find<ShowRateDialog>("ShowRateDialog").Show();
		Find<RateDialog>("Rate(Clone)").OnNoClick();
		Assert.Null(GameObject.Find("Rate(Clone)"));
		Assert.Equal(2, AndroidJavaObject.calls.Count(c => c == "CallOpenGooglePlay asd"));
	}

	[Fact]
	public void PurchaseIsAskedWithItsItemAndLevelAndPaysOnlyOnTheSdksAnswer()
	{
		Installed(0, 0);
		Launch();
		GameState.currentWorld = 1;
		GameState.currentSubWorld = 2;
		GameState.currentLevel = 3;
		GameState.currentSubWorldName = "Lake";

		// The pay request joins, with '|', the item's id, text and price, its index, the level as
		// 1_2_3 and as 1_Lake_3, the game name and 1101.
		Sdk.CallAndroidPay(3);
		Engine.Update(1);
		Assert.Equal("CallPay " + string.Join("|", UnLockSDKController.shopItemID[3], UnLockSDKController.shopItemText[3],
			UnLockSDKController.shopItemPrice[3], 3, "1_2_3", "1_Lake_3", UnLockSDKController.GAMENAME, "1101"), AndroidJavaObject.calls.Last());
		// The Android layer never pays, so nothing is credited until AndroidPayFinish is called by
		// hand.
		Assert.Equal(0, Balance);

		Sdk.AndroidPayFinish("3");
		Assert.Equal(UnLockSDKController.shopItemCount[3], Balance);
		Assert.NotNull(GameObject.Find("RewardUnlockAds(Clone)"));
		// Answers "7" and "0" after "3" leave the balance at item 3's count.
		Sdk.AndroidPayFinish("7");
		Sdk.AndroidPayFinish("0");
		Assert.Equal(UnLockSDKController.shopItemCount[3], Balance);
	}

	[Fact]
	public void RemovedAdsStayRemovedAfterARestart()
	{
		Installed(0, 0);
		Launch();
		// Answer "6" removes ads and disables the free-coins button. After a relaunch, the flag,
		// the disabled button and a CallPhoneRemoveAds call remain.
		Sdk.AndroidPayFinish("6");
		Assert.False(Find<Button>("MainFreeCoins").interactable);

		Launch();
		Assert.True(Sdk.isRemoveAds);
		Assert.False(Find<Button>("MainFreeCoins").interactable);
		Assert.Contains("CallPhoneRemoveAds", AndroidJavaObject.calls);
		Find<HomeController>("Home").MainFreeDiamond();
		Assert.DoesNotContain(AndroidJavaObject.calls, c => c.StartsWith("CallRewardedVideoAds"));
	}
}
