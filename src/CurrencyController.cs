/*
 * Holds the ruby balance in PlayerPrefs; CreditBalance adds to it, starting from 0 when the key is
 * unset.
 */
using UnityEngine;

public static class CurrencyController
{
	// The player's rubies.
	public const string BALANCE_KEY = "ruby_balance";

	public static void CreditBalance(int value)
	{
		PlayerPrefs.SetInt(BALANCE_KEY, PlayerPrefs.GetInt(BALANCE_KEY) + value);
	}
}
