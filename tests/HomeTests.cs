/*
 * Tests the home screen after a same-day relaunch. It covers the link, store and play buttons with
 * their SDK calls and click sounds, the free-rubies video shown in its dialog, and the one-time
 * pay for time spent away through the other-game link.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HomeTests : GameTest
{
	public HomeTests()
	{
		Installed(0, 0);
		Launch();
	}

	[Fact]
	public void ButtonsOpenTheirLinksAndPlayLoadsTheGameWithAClickSoundEach()
	{
		HomeController home = Find<HomeController>("Home");
		AudioSource speaker = Find<AudioSource>("Sound");
		home.OnClick(1);
		Assert.StartsWith("CallOpenLinks https://", AndroidJavaObject.calls.Last());
		home.OpenGooglPlay();
		Assert.Equal("CallOpenGooglePlay asd", AndroidJavaObject.calls.Last());
		home.OnClick(0);
		Engine.Update(1);
		Assert.Equal(Scenes.GameScene, Scene);
		Assert.Equal(2, speaker.timesPlayed);
	}

	[Fact]
	public void FreeRubiesVideoCreditsItsRewardAndShowsIt()
	{
		Find<HomeController>("Home").MainFreeDiamond();
		Assert.Equal("CallRewardedVideoAds 20022_main_rewardvideo|16", AndroidJavaObject.calls.Last());
		Engine.Update(1);

		// Any reward from 25 to 50 passes, as long as the dialog shows the same amount.
		Assert.InRange(Balance, 25, 50);
		RewardDialogUnlockAds dialog = Find<RewardDialogUnlockAds>("RewardUnlockAds(Clone)");
		Assert.Equal(" X " + Balance, dialog.rewardCountGO.GetComponent<Text>().text);
		Assert.Equal(UnLockSDKController.rewardContent1, dialog.rewardContentGO.GetComponent<Text>().text);
	}

	[Fact]
	public void OtherGamePays199OnceWhenTheLinkKeptThePlayerAway300Seconds()
	{
		int BalanceAfterLinkAndAway(float seconds)
		{
			Find<HomeController>("Home").OnClick(1);
			Engine.Focus(false);
			Engine.Update(seconds);
			Engine.Focus(true);
			return Balance;
		}

		// Away 299 s pays nothing and 300 s pays 199. Another 300 s away later still leaves 199,
		// so the pay comes only once.
		Assert.Equal(0, BalanceAfterLinkAndAway(299));
		Assert.Equal(199, BalanceAfterLinkAndAway(300));
		Engine.Update(300);
		Assert.Equal(199, BalanceAfterLinkAndAway(300));
	}
}
