/*
 * In-level hint video dialog. It requests a rewarded video using whatever ad type is already set
 * on the SDK controller, unless ads were removed.
 */
using UnityEngine;

public class RewardDialogWatchVideo : Dialog
{
    
	protected override void Start () {
        base.Start();
	}
	
	void Update () {
		
	}

    public void ShowAds()
    {
        Debug.Log("===>>Level inner video reward type:" + UnLockSDKController.Instance.showAdsType.ToString());
        if (UnLockSDKController.Instance.isRemoveAds)
        {
            return;
        }

        // This dialog never sets showAdsType, so whoever opens it must set it first.
        UnLockSDKController.Instance.ShowRewardVideoAds("20022_hint_rewardvideo",
            UnLockSDKController.Instance.showAdsType.ToString());
    }
}
