/*
 * Runs the home screen: it disables the free-coins button when ads are removed, checked at Awake
 * and again through the removeAdsAction event, and it triggers a one-time ad login shortly after
 * startup. Button handlers load the game scene, open links or the store, or request a rewarded
 * video.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class HomeController : BaseController
{
    const int PLAY = 0;
	const int FACEBOOK = 1;

	public GameObject mainFreeCoins;

    protected override void Awake()
    {
		base.Awake();

		if (UnLockSDKController.Instance.isRemoveAds)
        {
			mainFreeCoins.GetComponent<Button>().interactable = false;
		}

		StartCoroutine(loginCoroutine());
	}

	IEnumerator loginCoroutine()  
	{  
		yield return new WaitForSeconds(0.1f); 
		// is_OnLinkLogin is static, so the login call runs only once, even if this scene loads
		// again.
		if(!UnLockSDKController.is_OnLinkLogin)
		{
			UnLockSDKController.Instance.CallOneLinkAdsLogin("0");
			UnLockSDKController.is_OnLinkLogin = true;
		}
	}  

	public void OnClick(int index)
	{
		// Index 0 loads the game scene and 1 opens a link; any other value only plays the click
		// sound.
		switch(index)
		{
			case PLAY:
				CUtils.LoadScene(Scenes.GameScene);
				break;

			case FACEBOOK:
				string url = "https://app.adjust.com/YOUR_TRACKER_TOKEN";
				UnLockSDKController.Instance.OpenLinks(url);
				break;
		}

		Sound.instance.PlayButton(Sound.Button.Default);
	}

	public void OpenGooglPlay()
	{
		UnLockSDKController.Instance.OpenGooglePlay();
	}

	public void MainFreeDiamond()
	{
        Debug.Log("===>>MainFreeDiamond");

        // Returns before setting showAdsType, so no video is requested once ads are removed.
        if (UnLockSDKController.Instance.isRemoveAds)
            return;

        UnLockSDKController.Instance.showAdsType = UnLockSDKController.showAdsType_video_main;
		UnLockSDKController.Instance.ShowRewardVideoAds("20022_main_rewardvideo", UnLockSDKController.Instance.showAdsType.ToString());
	}

	void RemoveAds()
	{
		mainFreeCoins.GetComponent<Button>().interactable = false;
	}

	protected override void Start()
    {
		base.Start();
		// Added here and removed in OnDestroy, so a destroyed controller stays off the event.
		UnLockSDKController.Instance.removeAdsAction += RemoveAds;
	}

	private void OnDestroy()
	{
		UnLockSDKController.Instance.removeAdsAction -= RemoveAds;
	}
}
