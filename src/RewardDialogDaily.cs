/*
 * Daily sign-in reward grid. Start reads the consecutive login days from PlayerPrefs and sets each
 * day's claimed marker and button state from them. Clicking a day stores its index on the SDK
 * controller and replaces this dialog with the claim dialog, which reads that index.
 */
using UnityEngine;
using UnityEngine.UI;

public class RewardDialogDaily : Dialog
{

    public GameObject[] receivedGO;

    public GameObject[] daydGO;

    //help
    public GameObject DailyHelpContent;


    private int keep_login_days, receive_reward_days;

    

    protected override void Start()
    {
        base.Start();

        // Missing keys read as 0, so a new player gets loginDays 0, which locks every day button.
        keep_login_days = PlayerPrefs.GetInt("unlock_key_keep_sigin_days");
        receive_reward_days = PlayerPrefs.GetInt("unlock_key_receive_reward_days");

        Debug.Log("===>>keep_login_days：" + keep_login_days+",receive_reward_days:"+ receive_reward_days);

        InitDailyDialog(keep_login_days, receive_reward_days);
    }

    //根据天数连续性计算显示哪些类型的按钮
    private void InitDailyDialog(int loginDays, int receivedDays)
    {
        // Negative days hide every claimed marker and lock every button. More than 8 days marks
        // every day as claimed and locked.
        if (loginDays < 0)
        {
            for (int i = 0; i < receivedGO.Length; i++)
            {
                receivedGO[i].SetActive(false);
                daydGO[i].transform.GetComponent<Button>().interactable = false;
            }
        }
        else if (loginDays > 8)
        {
            for (int i = 0; i < receivedGO.Length; i++)
            {
                receivedGO[i].SetActive(true);
                daydGO[i].transform.GetComponent<Button>().interactable = false;
            }
        }
        else
        {
            // Per-day flags decide claimed markers first, then days from loginDays onward are
            // locked. For example, loginDays 3 leaves indexes 0 to 2 clickable unless already
            // claimed.
            InitReceivedButton();
            for (int i = loginDays; i < receivedGO.Length; i++)
            {
                daydGO[i].transform.GetComponent<Button>().interactable = false;
            }
        }

    }

    private void InitReceivedButton()
    {
        // Reads exactly 8 flags, with keys ending 0 to 7, the same key the claim dialog writes.
        // Both arrays need at least 8 entries.
        for (int i = 0; i < 8; i++)
        {
            if (PlayerPrefs.GetInt("unlock_key_receive_reward_day_" + i, 0) == 1)
            {
                receivedGO[i].SetActive(true);
                daydGO[i].transform.GetComponent<Button>().interactable = false;
            }
            else
            {
                receivedGO[i].SetActive(false);
                daydGO[i].transform.GetComponent<Button>().interactable = true;
            }
        }
    }

    void Update()
    {

    }

    public void OnClickDailyHelp()
    {
        if (null != DailyHelpContent)
        {
            DailyHelpContent.SetActive(true);
        }
    }

    public void CloseDailyHelp()
    {
        if (null != DailyHelpContent)
        {
            DailyHelpContent.SetActive(false);
        }
    }

    public void OnClickDailyReward(int index)
    {
        Debug.Log("OnClickDailyReward:" + index);
        // Set before the claim dialog opens, because that dialog reads the index in its Start.
        UnLockSDKController.Instance.current_receivedRewardDay = index;
        DialogController.instance.ShowDialog(DialogType.RewardDailyGet, DialogShow.REPLACE_CURRENT);
    }

    public void CloseDaily()
    {
        // Closing also lets the controller decide whether the win screen follows.
        UnLockSDKController.Instance.CheckShowWinAfterDaily();
        Close();
    }
}
