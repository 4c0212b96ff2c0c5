/*
 * Claim dialog for one daily reward, driven by the day index that the daily grid stored on the SDK
 * controller. It shows that day's amount from the controller's dailyReward table. Claiming sets
 * the day's PlayerPrefs flag and credits the currency, while watching a video hands the day to the
 * ad flow instead. Both paths then ask the controller about the win screen and close.
 */
using UnityEngine;
using UnityEngine.UI;

public class RewardDialogDailyGet : Dialog
{

    public Text dailyRewardNum;

    public GameObject watchAdsGO;
    

    protected override void Start()
    {
        base.Start();

        // With ads removed, the video button stays visible but cannot be pressed.
        if (UnLockSDKController.Instance.isRemoveAds)
        {
            watchAdsGO.GetComponent<Button>().interactable = false;
        }

        initUnityView();
    }

    void Update()
    {

    }


    private void initUnityView()
    {
        if (null != dailyRewardNum)
        {
            int dailyCount = UnLockSDKController.dailyReward[UnLockSDKController.Instance.current_receivedRewardDay];
            dailyRewardNum.text = " X " + dailyCount;
        }
    }

    //领取奖励
    public void DailyReward_Get()
    {
        //记录领取奖励的arrts状态
        string mkey = "unlock_key_receive_reward_day_" + UnLockSDKController.Instance.current_receivedRewardDay;
        Debug.Log("===>>DailyReward_Get,mkey:" + mkey);
        // The grid reads this flag being 1 to mark the day claimed and lock its button.
        PlayerPrefs.SetInt(mkey, 1);

        int dailyCount = UnLockSDKController.dailyReward[UnLockSDKController.Instance.current_receivedRewardDay];
        Debug.Log("===>>DailyReward_Get,dailyRewardCount:" + dailyCount);
        //奖励获得到总量
        CurrencyController.CreditBalance(dailyCount);

        UnLockSDKController.Instance.CheckShowWinAfterDaily();
        Close();
    }


    //观看广告
    public void DailyReward_WatchVideo()
    {
        if (UnLockSDKController.Instance.isRemoveAds)
        {
            return;
        }

        // The ad type is the day index plus one, so day 0 requests type 1.
        UnLockSDKController.Instance.showAdsType = UnLockSDKController.Instance.current_receivedRewardDay + 1;
        UnLockSDKController.Instance.ShowRewardVideoAds("20022_dailybonus_rewardvideo",
            UnLockSDKController.Instance.showAdsType.ToString());


        UnLockSDKController.Instance.CheckShowWinAfterDaily();
        Close();
    }

    public void CloseDailyRewardGet()
    {
        Close();
    }
}
