/*
 * When a rewarded video pays out, shows the rewarded-video dialog with the configured amount in
 * place of the current one and records the action time.
 */
using UnityEngine;

public class RewardedVideoCallBack : MonoBehaviour
{
    #region RewardedVideoCallBack implementation	

    const string ACTION_NAME = "rewarded_video";

    void Start()
    {
        Timer.Schedule(this, 0.1f, AddEvents);
    }

    private void AddEvents()
    {
    }

    public void HandleRewardBasedVideoRewarded(object sender)
    {
        // The cast throws InvalidCastException if GetDialog returns anything other than a
        // RewardedVideoDialog.
        RewardedVideoDialog dialog = (RewardedVideoDialog)DialogController.instance.GetDialog(DialogType.RewardedVideo);
        dialog.SetAmount(ConfigController.Config.rewardedVideoAmount);
        DialogController.instance.ShowDialog(dialog, DialogShow.REPLACE_CURRENT);
        CUtils.SetActionTime(ACTION_NAME);
    }


    void OnDestroy()
    {
    }

    #endregion
}
