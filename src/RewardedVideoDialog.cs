using UnityEngine.UI;

public class RewardedVideoDialog : Dialog
{
	public Text amountText;

	// Shows the reward and credits it: nothing else on the rewarded-video path does.
	public void SetAmount(int amount)
	{
		amountText.text = " X " + amount;
		CurrencyController.CreditBalance(amount);
	}
}
