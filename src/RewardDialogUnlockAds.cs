/*
 * Ad reward result dialog. On Start it fills two Text components with the reward count and
 * description held by the SDK controller.
 */
using UnityEngine;
using UnityEngine.UI;

public class RewardDialogUnlockAds : Dialog
{
    public GameObject rewardCountGO;

    public GameObject rewardContentGO;


    protected override void Start()
    {
        base.Start();
        // Both GameObjects must carry a Text component.
        rewardCountGO.transform.GetComponent<Text>().text = " X " + UnLockSDKController.Instance.showAdsRewardCount.ToString();
        rewardContentGO.transform.GetComponent<Text>().text = UnLockSDKController.Instance.showAdsRewardContent;
    }

    void Update()
    {

    }

}
