/*
 * Keeps the open dialogs as a stack. ShowDialog clones the prefab tagged with the requested type
 * and, for REPLACE_CURRENT, closes the top dialog first. It then activates the new dialog on top,
 * which runs the clone's Awake.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public enum DialogType { RewardDaily, RewardDailyGet, RewardUnlockAds, RewardedVideo, Win, Rate }

public enum DialogShow { REPLACE_CURRENT, OVER_CURRENT }

public class DialogController : MonoBehaviour
{
	public static DialogController instance;

	// Set in the scene: one prefab per DialogType.
	public Dialog[] dialogPrefabs;

	// Open dialogs, the one on top last.
	private readonly List<Dialog> dialogs = new List<Dialog>();

	void Awake()
	{
		instance = this;
	}

	public Dialog GetDialog(DialogType type)
	{
		return Instantiate(Array.Find(dialogPrefabs, prefab => prefab.dialogType == type));
	}

	public void ShowDialog(DialogType type, DialogShow option)
	{
		ShowDialog(GetDialog(type), option);
	}

	public void ShowDialog(Dialog dialog, DialogShow option)
	{
		if (option == DialogShow.REPLACE_CURRENT && dialogs.Count > 0)
		{
			// Close calls back into OnDialogClosed, so the old dialog leaves the list before the
			// new one joins it.
			dialogs[dialogs.Count - 1].Close();
		}
		dialogs.Add(dialog);
		dialog.gameObject.SetActive(true);
	}

	public void OnDialogClosed(Dialog dialog)
	{
		dialogs.Remove(dialog);
	}
}
