/*
 * Shop-close dialog that offers a rewarded video. The ad request is tagged with the shop-close ad
 * type, so the SDK controller can tell which reward this video earns.
 */
using UnityEngine;

public class RewardDialogCloseShop : Dialog
{
    
	protected override void Start () {
        base.Start();
	}
	
	void Update () {
		
	}

    public void ShowAds()
    {
        // Players who removed ads get no video, and the button does nothing.
        if (UnLockSDKController.Instance.isRemoveAds)
        {
            return;
        }

        UnLockSDKController.Instance.showAdsType = UnLockSDKController.showAdsType_shop_close;
        UnLockSDKController.Instance.ShowRewardVideoAds("20022_store_rewardvideo",
            UnLockSDKController.Instance.showAdsType.ToString());
    }
}
