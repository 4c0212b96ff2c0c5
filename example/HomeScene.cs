/*
 * Builds the home scene in code: Hidden makes each object inactive and Add attaches its component
 * there, so no Awake runs while the fields are wired. Prefab names each dialog object after its
 * DialogType and tags it with that type. The prefabs go to DialogController and are never
 * activated themselves, so only their clones run. Only the roots listed at the end are activated.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// The home scene, built as Unity loads it: objects inactive, their fields set, then activated.
// Dialog prefabs and their parts stay inactive; dialogs are their clones.
public static class HomeScene
{
	public static void Load()
	{
		HomeController home = Add<HomeController>("Home");
		Button freeCoins = Add<Button>("MainFreeCoins");
		home.mainFreeCoins = freeCoins.gameObject;

		Sound sound = Add<Sound>("Sound");
		sound.audioSource = sound.gameObject.AddComponent<AudioSource>();
		// One clip at index 0, the index PlayButton uses for Sound.Button.Default.
		sound.buttonClips = new[] { new AudioClip("button") };

		RewardDialogDaily daily = Prefab<RewardDialogDaily>(DialogType.RewardDaily);
		daily.receivedGO = Enumerable.Range(0, 8).Select(i => Hidden("Received" + i)).ToArray();
		daily.daydGO = Enumerable.Range(0, 8).Select(i => Add<Button>("Day" + i).gameObject).ToArray();
		daily.DailyHelpContent = Hidden("DailyHelp");

		RewardDialogDailyGet dailyGet = Prefab<RewardDialogDailyGet>(DialogType.RewardDailyGet);
		dailyGet.dailyRewardNum = Add<Text>("DailyRewardNum");
		dailyGet.watchAdsGO = Add<Button>("WatchAds").gameObject;

		RewardDialogUnlockAds reward = Prefab<RewardDialogUnlockAds>(DialogType.RewardUnlockAds);
		reward.rewardCountGO = Add<Text>("RewardCount").gameObject;
		reward.rewardContentGO = Add<Text>("RewardContent").gameObject;

		RewardedVideoDialog video = Prefab<RewardedVideoDialog>(DialogType.RewardedVideo);
		video.amountText = Add<Text>("RewardedVideoAmount");

		DialogController dialogs = Add<DialogController>("DialogController");
		dialogs.dialogPrefabs = new Dialog[] {
			daily, dailyGet, reward, video, Prefab<Dialog>(DialogType.Win), Prefab<RateDialog>(DialogType.Rate)
		};

		// Activation runs Awake in this list's order, so Home wakes before Sound and
		// DialogController have set their instance fields for this launch.
		foreach (Component root in new Component[] {
			home, freeCoins, sound, dialogs, Add<ShowRateDialog>("ShowRateDialog"), Add<RewardedVideoCallBack>("RewardedVideoCallBack") })
		{
			root.gameObject.SetActive(true);
		}
	}

	private static GameObject Hidden(string name)
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		return go;
	}

	private static T Add<T>(string name) where T : Component, new()
	{
		return Hidden(name).AddComponent<T>();
	}

	private static T Prefab<T>(DialogType type) where T : Dialog, new()
	{
		// The object is named after the enum value, so a clone is found as, for example,
		// "RewardDaily(Clone)".
		T dialog = Add<T>(type.ToString());
		dialog.dialogType = type;
		return dialog;
	}
}
