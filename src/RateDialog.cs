/*
 * Rate prompt: accepting runs the base yes handling, then asks the SDK controller to open Google
 * Play.
 */
using UnityEngine;
using UnityEngine.UI;

public class RateDialog : YesNoDialog
{

    public override void OnYesClick()
    {
        base.OnYesClick();
        UnLockSDKController.Instance.OpenGooglePlay();
    }

    public override void OnNoClick()
    {
        base.OnNoClick();
        
    }
}
