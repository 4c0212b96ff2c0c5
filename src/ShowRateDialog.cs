/*
 * Component whose Show method opens the rate dialog over the current dialog instead of replacing
 * it.
 */
using UnityEngine;

public class ShowRateDialog : MonoBehaviour
{

    public void Show()
    {
        DialogController.instance.ShowDialog(DialogType.Rate, DialogShow.OVER_CURRENT);
    }
}
