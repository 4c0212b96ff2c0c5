/*
 * Checks that Sdk ad and report calls reach the Android object as commands in call order, and that
 * random strings keep the asked length and character set.
 */
using UnityEngine;
using Xunit;

public class SdkTests : GameTest
{
	[Fact]
	public void AdsAndReportsSendTheirCommandToTheActivity()
	{
		UnLockSDKController.InitUnLockSDKController();
		// Clearing after initialisation leaves only the six calls below in the recorded list.
		AndroidJavaObject.calls.Clear();
		Sdk.ShowIntAds("t", "1");
		Sdk.ShowVideoAds("t", "2");
		Sdk.ShowOfferWallAds("t", "3");
		Sdk.OpenMoreGame("m");
		Sdk.StartStageReport("s");
		Sdk.PassStageReport("p");
		Assert.Equal(new[] { "CallIntAds t|1", "CallVideoAds t|2", "CallOfferWallAds t|3", "CallOpenMoreGame m", "StartStage s", "PassStage p" },
			AndroidJavaObject.calls);
	}

	[Fact]
	public void RandomStringHasTheAskedLengthFromTheChosenCharacters()
	{
		Assert.Matches("^[0-9]{40}$", UnLockSDKController.GetRandomString(40, true, false, false, false, ""));
		// Only capitals and the extra '#' match here.
		Assert.Matches("^[A-Z#]{20}$", UnLockSDKController.GetRandomString(20, false, false, true, false, "#"));
	}
}
