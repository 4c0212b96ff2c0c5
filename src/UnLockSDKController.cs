/*
 * Holds one persistent controller that connects the game to its Android host activity. It tracks
 * first boot, daily logins, ad rewards, purchases and outside-link rewards, keeping state in
 * PlayerPrefs. Outgoing requests each fetch UnityPlayer.currentActivity and call a Java method by
 * name, passing a single string, mostly "tag|showType" or a pipe-joined purchase record. Results
 * come back through the public callback methods, which set showAdsRewardCount and
 * showAdsRewardContent, credit the currency and open a reward dialog. The login callback must
 * arrive first, because it records first-boot and last-boot times that the daily checks later
 * read.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using System.Security.Cryptography;
using UnityEngine.SocialPlatforms.GameCenter;
using System.Collections.Generic;
using System.Collections;

public class UnLockSDKController : MonoBehaviour
{
	/// <summary>
	/// Set only by InitUnLockSDKController, so Instance stays null until that method has run.
	/// </summary>
	private static UnLockSDKController _instance;

	//user data
	public const string unlock_key_is_firstboot = "unlock_key_is_firstboot";
	public const string unlock_key_firstboot_time = "unlock_key_firstboot_time";
	public const string unlock_key_lastboot_time = "unlock_key_lastboot_time";
	public const string unlock_key_keep_sigin_days = "unlock_key_keep_sigin_days";
	public const string unlock_key_receive_reward_days = "unlock_key_receive_reward_days";
	public const string unlock_key_game_name = "unlock_key_game_name";
	public const string GAMENAME = "WordConnect2018";
	public const string unlock_key_user_id = "unlock_key_user_id";
	public const string unlock_key_user_name = "unlock_key_user_name";
	public const string unlock_key_user_level = "unlock_key_user_level";
	public const string unlock_key_receive_reward_day_ = "unlock_key_receive_reward_day_";

	/// <summary>
	/// Indexed by day minus one, so daily ad type n pays dailyReward[n-1] doubled. All eight
	/// entries are cleared on first boot, but only the first seven are read by the ad path.
	/// </summary>
	public static int[] dailyReward = { 30, 50, 80, 90, 100, 120, 150, 150 };
	/// <summary>
	/// Selects which per-day PlayerPrefs flag a daily ad reward marks as received. Set it before
	/// the ad plays.
	/// </summary>
	public int current_receivedRewardDay = -1;

	public bool isFirstBoot = false;
	/// <summary>
	/// Set by InitDailyReward when the calendar date has moved on. The login coroutine reads it to
	/// decide whether to open the daily dialog.
	/// </summary>
	public bool is_new_day_login = false;
	public bool is_show_win_after_daily = false;

	//call android op
	public int showAdsType = 0;
	/// <summary>
	/// Values 1–7 are daily ads, 8–14 are shop and video ads with random rewards, and 16–18 have
	/// their own ranges. Value 15 matches no branch in GetRewardByAdsType, so it pays nothing.
	/// </summary>
	public const int showAdsType_daily_1 = 1;
	public const int showAdsType_daily_2 = 2;
	public const int showAdsType_daily_3 = 3;
	public const int showAdsType_daily_4 = 4;
	public const int showAdsType_daily_5 = 5;
	public const int showAdsType_daily_6 = 6;
	public const int showAdsType_daily_7 = 7;
	public const int showAdsType_shop = 8;
	public const int showAdsType_video_icecream = 9;
	public const int showAdsType_video_cake = 10;
	public const int showAdsType_video_seafood = 11;
	public const int showAdsType_video_salad = 12;
	public const int showAdsType_video_nationaldisk = 13;
	public const int showAdsType_video_drink = 14;
	public const int showAdsType_video_none = 15;
	public const int showAdsType_video_main = 16;
	public const int showAdsType_shop_item = 17;
	public const int showAdsType_shop_close = 18;

	public const string unlock_ads_tag_2 = "20022_level_interstitialspic";//插屏通关
	public const string unlock_ads_tag_3 = "20022_level_interstitialsvideo";//视频通关
	public const string unlock_ads_tag_5 = "20022_store_rewardvideo";//商店
	public const string unlock_ads_tag_6 = "20022_hint_rewardvideo";//使用道具不足
	public const string unlock_ads_tag_7 = "20022_dailybonus_rewardvideo";//每日登陆双倍奖励
	public const string unlock_ads_tag_8 = "20022_shopin_rewardvideo";//商店内
	public const string unlock_ads_tag_9 = "20022_main_rewardvideo";//主页每日奖励任务双倍

	/// <summary>
	/// Public fields filled before a reward dialog opens: the amount already credited and the
	/// message text.
	/// </summary>
	public int showAdsRewardCount = 0;
	public string showAdsRewardContent = String.Empty;
	/// <summary>
	/// The four shop arrays are parallel and indexed by payType 0–6. Index 0 is a placeholder, and
	/// index 6 is the no-ads item with a count of 0.
	/// </summary>
	public static int[] shopItemCount = { 0, 240, 720, 1370, 3120, 7170, 0 };
	public static float[] shopItemPrice = { 0f, 0.99f, 2.99f, 4.99f, 9.99f, 19.99f, 1.99f };
	public static string[] shopItemID = { string.Empty, "onelink_wordsgarden_google_1", "onelink_wordsgarden_google_2"
		, "onelink_wordsgarden_google_3", "onelink_wordsgarden_google_4", "onelink_wordsgarden_google_5", "onelink_wordsgarden_google_6" };
	public static string[] shopItemText = { string.Empty, "240 rubies", "720 rubies", "1370 rubies", "3120 rubies", "7170 rubies", "no ads" };
	public const string rewardContent1 = "Congratulations!\r\nGet free rubies reward!";
	public const string rewardContent2 = "Congratulations!\r\nRecharge Rubies successfully!";

	/// <summary>
	/// Set just before leaving the app, so that OnApplicationFocus knows the return comes from the
	/// store page.
	/// </summary>
	public bool isOpenGooglePlay = false;
	public const string unlock_key_is_receive_google_reward = "unlock_key_is_receive_google_reward";

	public bool isOpenOtherGame = false;
	public bool isOtherGameRewardEnable = false;
	/// <summary>
	/// Realtime timestamp taken when focus was lost during an outside-game visit. A value of -1
	/// means no visit is being timed.
	/// </summary>
	private float otherGameLeaveTime = -1f;
	public const string unlock_key_is_receive_othergame_reward = "unlock_key_is_receive_othergame_reward";

	public bool isRemoveAds = false;
	public const string unlock_key_is_remove_ads = "unlock_key_is_remove_ads";

	/// <summary>
	/// Optional listener invoked once when the no-ads purchase is confirmed.
	/// </summary>
	public System.Action removeAdsAction;

	public static UnLockSDKController Instance{ get{ return _instance; } }

	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per fram
	void Update ()
	{
	}

	/// <summary>
	/// Creates a GameObject that survives scene loads and attaches the controller to it. Repeat
	/// calls do nothing. The remove-ads state is restored from PlayerPrefs here, so it is set
	/// before any callback reads it.
	/// </summary>
	public static void InitUnLockSDKController ()
	{
		if (_instance == null) {
			GameObject go = new GameObject ("UnLockSDKController");
			DontDestroyOnLoad (go);

			_instance = go.AddComponent<UnLockSDKController> ();
			_instance.isRemoveAds = PlayerPrefs.GetInt (unlock_key_is_remove_ads, 0) == 1;
		}
	}
	//首次启动
	public bool CheckFirstBoot ()
	{
		// The key is missing or 0 until the first run writes 1, so only the first call ever
		// returns true. The static is_FirstBoot stays true for the rest of that run and makes the
		// daily checks skip.
		int isFirst = PlayerPrefs.GetInt (unlock_key_is_firstboot, 0);
		if (isFirst != 1) {//第一次启动
			is_FirstBoot = true;
			PlayerPrefs.SetInt (unlock_key_is_firstboot, 1);

			this.InitUnLockUserData ();
			return true;
		} else {
			return false;
		}
	}

	/// <summary>
	/// Seeds both boot times with the same timestamp and sets the sign-in streak to 1. It also
	/// clears the received flag for every dailyReward slot, so later date maths always finds stored
	/// values.
	/// </summary>
	private void InitUnLockUserData ()
	{
		Debug.Log ("===>>FIRST BOOT InitUnLockUserData");
		string curDateTime = System.DateTime.Now.ToString ("yyyy-MM-dd HH:mm:ss");

		PlayerPrefs.SetString (unlock_key_firstboot_time, curDateTime);
		PlayerPrefs.SetString (unlock_key_lastboot_time, curDateTime);
		PlayerPrefs.SetInt (unlock_key_keep_sigin_days, 1);
		PlayerPrefs.SetInt (unlock_key_receive_reward_days, 0);
		for (int i = 0; i < dailyReward.Length; i++) {
			PlayerPrefs.SetInt (unlock_key_receive_reward_day_ + i, 0);
		}
	}

	/// <summary>
	/// Concatenates one-based world and subworld numbers with a two-digit level number. Example:
	/// world 0, subworld 2 and level 4 give "1" + "3" + "05" = "1305".
	/// </summary>
	public string GetUserLevel(){
		string sWorld = (Prefs.unlockedWorld+1).ToString();
		string sSubWorld = (Prefs.unlockedSubWorld+1).ToString();
		string sLevel = (Prefs.unlockedLevel+1).ToString().PadLeft(2,'0');

		string userLevel = sWorld + sSubWorld + sLevel;
		Debug.Log("===>>InitUserLevel:"+userLevel);
		return userLevel;
	}
	#region boot ads daily

	/// <summary>
	/// Counts whole days since first boot. 23 hours gives Days = 0 and no ad, while 25 hours gives
	/// 1 and shows the ad.
	/// </summary>
	public bool CheckBootShowAds ()
	{
		if (is_FirstBoot) {//第一天首次启动，不出广告
			return false;
		}

		string firstBootTime = PlayerPrefs.GetString (unlock_key_firstboot_time, string.Empty);
		System.DateTime _firstDate = Convert.ToDateTime (firstBootTime);
		System.DateTime _currentDate = System.DateTime.Now;

		System.TimeSpan timeSpan = _currentDate.Subtract (_firstDate);
		int subDays = timeSpan.Days;

		if (subDays < 1) {//第一天登陆，且不是第一次启动
			Debug.Log ("===>>FIRST DAY PLAY,BUT NOT FIRST TIME:" + timeSpan);
			return false;
		}

		Debug.Log ("===>>NOT FIRST DAY PLAY:" + subDays);
		return true;
	}

	/// <summary>
	/// 检查启动是否需要显示每天登陆奖励（登陆间隔大于一天且小于7天显示，大于7天重置为1）
	/// </summary>
	/// <returns><c>true</c>, if boot show daily reward was checked, <c>false</c> otherwise.</returns>
	public bool CheckBootShowDailyReward ()
	{
		if (is_FirstBoot) {//第一天首次启动，不出广告
			return false;
		}

		// Measures elapsed whole days since the stored last boot and accepts 1 to 7 inclusive. For
		// example, 3 days returns true and 8 days returns false. InitDailyReward overwrites that
		// timestamp, so call this method first.
		string lastBootTime = PlayerPrefs.GetString (unlock_key_lastboot_time, string.Empty);
		System.DateTime _lastDateTime = Convert.ToDateTime (lastBootTime);
		System.DateTime _currentDate = System.DateTime.Now;

		System.TimeSpan timeSpan = _currentDate.Subtract (_lastDateTime);
		int subDays = timeSpan.Days;

		if (subDays < 1 || subDays > 7) {
			return false;
		}

		return true;
	}

	/// <summary>
	/// Compares calendar dates rather than elapsed time. For example, 23:50 followed by 00:10 the
	/// next day counts as a new day. On a new day it increments the stored streak and moves the
	/// last-boot time to now, so the next check on the same day finds no change.
	/// </summary>
	public void InitDailyReward ()
	{
		if (is_FirstBoot) {//第一天首次启动，不出广告
			return;
		}

		//last game boot time
		string lastBootTime = PlayerPrefs.GetString (unlock_key_lastboot_time, string.Empty);
		Debug.Log ("===>> lastBootTime:" + lastBootTime);
		System.DateTime _lastDateTime = Convert.ToDateTime (lastBootTime);
		System.DateTime _currentDate = System.DateTime.Now;

		System.TimeSpan timeSpan = _currentDate.Subtract (_lastDateTime);

		int subYear = _currentDate.Year - _lastDateTime.Year;
		int subMonth = _currentDate.Month - _lastDateTime.Month;
		int subDay = _currentDate.Day - _lastDateTime.Day;

		// Year, then month, then day are checked in turn. A later month in the same year counts
		// even when its day number is smaller, so Mar 20 to Apr 5 gives subMonth 1.
		if (subYear >= 1 || (subYear == 0 && subMonth >= 1) || (subYear == 0 && subMonth == 0 && subDay >= 1)) {
			Debug.Log ("===>> A NEW DAY LOGIN");

			is_new_day_login = true;

			int keepSiginDays = PlayerPrefs.GetInt (unlock_key_keep_sigin_days);
			keepSiginDays++;
			PlayerPrefs.SetInt (unlock_key_keep_sigin_days, keepSiginDays);
			PlayerPrefs.SetString (unlock_key_lastboot_time, _currentDate.ToString ("yyyy-MM-dd HH:mm:ss"));
		} else {
			Debug.Log ("===>> NOT A NEW DAY LOGIN");
		}
	}
	#endregion

	#region CallAndroid Op
	/// <summary>
	/// Passes the login type straight to the host activity. The login result returns later through
	/// AndroidLoginFinish.
	/// </summary>
	public void CallOneLinkAdsLogin (string loginType)
	{
		Debug.Log ("CallOneLinkAdsLogin,loginType：" + loginType);
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		jo.Call ("CallOneLinkAdsLogin", loginType);
	}

	/// <summary>
	/// Joins tag and showType with "|" into one string, which the Java side must split.
	/// ShowVideoAds, ShowOfferWallAds and ShowRewardVideoAds build the same format.
	/// </summary>
	public void ShowIntAds (string tag, string showType)
	{
		Debug.Log ("ShowIntAds,tag：" + tag + ",showType:" + showType);
		string cmd = tag + "|" + showType;

		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		jo.Call ("CallIntAds", cmd);
	}

	//显示视频
	public void ShowVideoAds (string tag, string showType)
	{
		Debug.Log ("ShowIntAds,tag：" + tag + ",showType:" + showType);
		// Same command format as ShowIntAds, but sent to CallVideoAds.
		string cmd = tag + "|" + showType;

		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		jo.Call ("CallVideoAds", cmd);
	}

	public void ShowOfferWallAds (string tag, string showType)
	{
		Debug.Log ("ShowOfferWallAds,tag：" + tag + ",showType:" + showType);
		string cmd = tag + "|" + showType;

		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		jo.Call ("CallOfferWallAds", cmd);
	}

	/// <summary>
	/// The showType passed here comes back to AndroidShowAdsResult and decides the reward paid.
	/// </summary>
	public void ShowRewardVideoAds (string tag, string showType)
	{
		Debug.Log ("ShowRewardVideoAds,tag：" + tag + ",showType:" + showType);
		string cmd = tag + "|" + showType;

		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		jo.Call ("CallRewardedVideoAds", cmd);
	}

	/// <summary>
	/// Takes no arguments. It is sent both after a no-ads purchase and on login when isRemoveAds is
	/// already set.
	/// </summary>
	public void CallPhoneRemoveAds ()
	{
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		jo.Call ("CallPhoneRemoveAds");
	}

	//call google play
	public void OpenGooglePlay ()
	{
		Debug.Log("===>>OpenGooglePlay");
		// The flag must be set before the activity switches away, because the reward is granted
		// when focus returns.
		isOpenGooglePlay = true;
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		jo.Call ("CallOpenGooglePlay", "asd");
	}

	/// <summary>
	/// Arms the outside-game reward timer that OnApplicationFocus starts when focus is lost.
	/// </summary>
	public void OpenLinks (string openURL)
	{
		Debug.Log ("OpenLinks,url:" + openURL);
		isOpenOtherGame = true;
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		jo.Call ("CallOpenLinks", openURL);
	}

	public void OpenMoreGame (string moreGameType){
		Debug.Log("OpenMoreGame,url:"+moreGameType);
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		jo.Call ("CallOpenMoreGame", moreGameType);
	}
	#endregion

	#region Stage Report
	/// <summary>
	/// Forwards the message unchanged to the host activity. PassStageReport works the same way.
	/// </summary>
	public void StartStageReport(string reportMsg){
		Debug.Log ("StartStageReport,reportMsg:" + reportMsg);

		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		jo.Call ("StartStage", reportMsg);
	}

	public void PassStageReport(string reportMsg){
		Debug.Log ("PassStageReport,reportMsg:" + reportMsg);

		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		jo.Call ("PassStage", reportMsg);
	}
	#endregion

	#region CALL BACK FROM ANDROID
	/// <summary>
	/// Static flags last for the whole app run, independent of any instance. is_hasShowBootAds
	/// limits the boot interstitial to one per run, even if login finishes again.
	/// </summary>
	public static bool is_FirstBoot = false;
	public static bool is_OnLinkLogin = false;
	public static bool is_hasShowBootAds = false;

	//登陆回调
	public void AndroidLoginFinish (string loginType)
	{
		Debug.Log ("===>>get AndroidLoginFinish msg:" + loginType);

		// Work is deferred to a coroutine, so the 0.3-second wait does not block the callback.
		StartCoroutine (ShowLoginAdsCoroutine ());
	}

	IEnumerator ShowLoginAdsCoroutine ()
	{
		yield return new WaitForSeconds (0.3f);

		// Must run before CheckBootShowAds and InitDailyReward. It sets is_FirstBoot and, on first
		// boot, writes the timestamps that those methods parse.
		isFirstBoot = UnLockSDKController.Instance.CheckFirstBoot ();
		if (isFirstBoot) {
			Debug.Log ("===>> isFirstBoot");
		}

		bool isShowBootAds = UnLockSDKController.Instance.CheckBootShowAds ();
		UnLockSDKController.Instance.InitDailyReward ();

		//启动显示插屏
		if (isShowBootAds && (!UnLockSDKController.is_hasShowBootAds)) {
			// This tag is passed literally and is not one of the class constants.
			UnLockSDKController.Instance.ShowIntAds ("20005_level_interstitialspic", "3");

			UnLockSDKController.is_hasShowBootAds = true;
		}

		// A first run copies the unlocked progress into GameState and loads the game scene
		// directly, without showing a menu.
		if (isFirstBoot) {//第一天第一次启动直接进游戏
			GameState.currentWorld = Prefs.unlockedWorld;
			GameState.currentSubWorld = Prefs.unlockedSubWorld;
			GameState.currentLevel = Prefs.unlockedLevel;

			CUtils.LoadScene (Scenes.GameScene, true);
		} 

		// is_new_day_login was set just above by InitDailyReward.
		if (is_new_day_login) {//日常登陆奖励
			//检查是否显示每天登陆
			DialogController.instance.ShowDialog (DialogType.RewardDaily, DialogShow.OVER_CURRENT);
		}

		//返回去广告
		if (isRemoveAds)
		{
			CallPhoneRemoveAds ();
		}
	}

	/// <summary>
	/// The flag is cleared before the coroutine starts, so one setting yields exactly one Win
	/// dialog.
	/// </summary>
	public void CheckShowWinAfterDaily ()
	{
		Debug.LogError("===>>CheckShowWinAfterDaily:" + is_show_win_after_daily);
		if (is_show_win_after_daily) {
			UnLockSDKController.Instance.is_show_win_after_daily = false;

			//弹出win窗口
			StartCoroutine (ShowWinCoroutine ());
		}
	}

	IEnumerator ShowWinCoroutine ()
	{
		yield return new WaitForSeconds (0.3f);

		DialogController.instance.ShowDialog (DialogType.Win, DialogShow.REPLACE_CURRENT);
	}
	//广告播放结束回调
	public void AndroidShowAdsResult (string showType)
	{
		// Parses showType as a decimal integer, and non-numeric text throws. The reward is
		// credited before the dialog opens, and a zero reward only logs.
		this.showAdsType = Convert.ToInt32 (showType);//别漏了
		showAdsRewardCount = GetRewardByAdsType (showAdsType);//广告奖励
		showAdsRewardContent = rewardContent1;

		//显示奖励（充值，成就）窗口
		if (showAdsRewardCount > 0) {
			CurrencyController.CreditBalance (showAdsRewardCount);
			DialogController.instance.ShowDialog (DialogType.RewardUnlockAds, DialogShow.REPLACE_CURRENT);
		} else {
			Debug.Log ("===>>none reward,showType:" + showType + ",showAdsRewardCount:" + showAdsRewardCount);
		}
	}

	/// <summary>
	/// Picks a reward by ad type. System.Random.Next's upper bound is exclusive, so Next(23, 29)
	/// yields 23 to 28.
	/// </summary>
	private int GetRewardByAdsType (int type)
	{
		int rewardCount = 0;

		System.Random rndm = new System.Random ();

		if (type >= showAdsType_daily_1 && type <= showAdsType_daily_7) {
			// The day flag key uses current_receivedRewardDay, not the ad type, so the marked day
			// and the paid amount can come from different sources.
			string mkey = unlock_key_receive_reward_day_ + Instance.current_receivedRewardDay;
			Debug.Log ("===>>DailyReward_Get,mkey:" + mkey);
			PlayerPrefs.SetInt (mkey, 1);
			// Example: type 3 pays dailyReward[2] * 2 = 80 * 2 = 160.
			rewardCount = dailyReward [type - 1] * 2;
		} else if (type >= showAdsType_shop && type <= showAdsType_video_drink) {
			switch (type) {
			case UnLockSDKController.showAdsType_shop://商店标志，[23,28]
				rewardCount = rndm.Next (23, 29);
				break;
			case UnLockSDKController.showAdsType_video_icecream://puzzz1奖励,[25,40]
				rewardCount = rndm.Next (25, 41);
				break;
			case UnLockSDKController.showAdsType_video_cake://puzzz2奖励,[25,40]
				rewardCount = rndm.Next (25, 41);
				break;
			case UnLockSDKController.showAdsType_video_seafood://puzzz3奖励,[25,40]
				rewardCount = rndm.Next (25, 41);
				break;
			case UnLockSDKController.showAdsType_video_salad://puzzz4奖励,[25,40]
				rewardCount = rndm.Next (25, 41);
				break;
			case UnLockSDKController.showAdsType_video_nationaldisk://puzzz5奖励,[25,40]
				rewardCount = rndm.Next (25, 41);
				break;
			case UnLockSDKController.showAdsType_video_drink://puzzz6奖励,[25,40]
				rewardCount = rndm.Next (25, 41);
				break;
			default:
				rewardCount = 0;
				break;
			}
		} else if (type == UnLockSDKController.showAdsType_video_main)//主界面的每日登陆双倍奖励[25,50]
		{
			// Next(25, 51) gives 25 to 50. The two branches below give 15 to 25 and 20 to 30.
			rewardCount = rndm.Next (25, 51);
		} else if (type == UnLockSDKController.showAdsType_shop_item)//观看某个道具广告奖励[15,25]
		{
			rewardCount = rndm.Next (15, 26);
		} else if (type == UnLockSDKController.showAdsType_shop_close)//领取商店关闭奖励[20,30]
		{
			rewardCount = rndm.Next (20, 31);
		}

		return rewardCount;
	}

	/// <summary>
	/// payType indexes the shop arrays directly, so any value outside 0–6 throws
	/// IndexOutOfRangeException.
	/// </summary>
	public void CallAndroidPay (int payType)
	{
		Debug.Log ("===>>CallAndroidPay,payType:" + payType);
		AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");

		// Both strings use zero-based GameState values. The second string swaps the subworld index
		// for its name.
		string gameLevel = GameState.currentWorld + "_" + GameState.currentSubWorld + "_" + GameState.currentLevel;
		string gameSubWorld = GameState.currentWorld + "_" + GameState.currentSubWorldName + "_" + GameState.currentLevel;
		string userLevel = GetUserLevel ();

		// The fields are joined in this order: item id, text, price, payType, level, subworld,
		// game name, user level. The Java side must split them in the same order.
		string cmdStr = shopItemID [payType] + "|" + shopItemText [payType] + "|" + shopItemPrice [payType] + "|" + payType + "|" + gameLevel + "|" + gameSubWorld + "|" + GAMENAME + "|" + userLevel;

		jo.Call ("CallPay", cmdStr);
	}
		

	public void AndroidPayFinish (string payType)
	{
		Debug.Log ("===>>AndroidPayFinish:" + payType);
		int type = Convert.ToInt32 (payType);
		// Only types 1 to 6 are accepted. Anything else, including 0, returns silently.
		if (type < 1 || type > 6) {
			Debug.Log ("===>>AndroidPayFinish Out Of Index");
			return;
		}

		// The no-ads flag is saved immediately and the native side is told, and no currency is
		// granted.
		if (type == 6) {//去广告
			isRemoveAds = true;
			PlayerPrefs.SetInt (unlock_key_is_remove_ads, 1);
			PlayerPrefs.Save ();

			if (removeAdsAction != null)
			{
				removeAdsAction ();
			}

			CallPhoneRemoveAds ();

			return;
		}

		// Types 1 to 5 map to shopItemCount, so type 3, for example, credits 1370.
		showAdsRewardCount = GetRewardByPayType (type);//广告奖励
		showAdsRewardContent = rewardContent2;
		if (showAdsRewardCount > 0) {
			Debug.Log ("===>>CreditBalance:" + showAdsRewardCount);
			CurrencyController.CreditBalance (showAdsRewardCount);
			DialogController.instance.ShowDialog (DialogType.RewardUnlockAds, DialogShow.REPLACE_CURRENT);
		}
	}

	/// <summary>
	/// The bounds check returns 0 instead of throwing for an out-of-range type.
	/// </summary>
	private int GetRewardByPayType (int type)
	{
		if (type > 0 && type < shopItemCount.Length) {
			return shopItemCount [type];
		}

		return 0;
	}

	#endregion

	//随机生成字符串
	public static string GetRandomString (int length, bool useNum, bool useLow, bool useUpp, bool useSpe, string custom)
	{
		// Seeds System.Random from four cryptographic random bytes. The custom characters come
		// first in the pool, and repeated characters are picked more often.
		byte[] b = new byte[4];
		new RNGCryptoServiceProvider ().GetBytes (b);
		System.Random r = new System.Random (BitConverter.ToInt32 (b, 0));
		// Starts as null, so a length of 0 returns null, not a string.
		string s = null;
		string str = custom;
		if (useNum) {
			str += "0123456789";
		}
		if (useLow) {
			str += "abcdefghijklmnopqrstuvwxyz";
		}
		if (useUpp) {
			str += "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
		}
		if (useSpe) {
			str += "!\"#$%&'()*+,-./:;<=>?@[\\]^_`{|}~";
		}
		// Each step appends one character chosen uniformly from the pool. If no flag is set and
		// custom supplies no characters, Substring throws.
		for (int i = 0; i < length; i++) {
			s += str.Substring (r.Next (0, str.Length), 1);
		}
		return s;
	}

	/// <summary>
	/// Runs through Invoke after 300 seconds, or directly when the measured time away has reached
	/// that long.
	/// </summary>
	private void ChangeGetOtherGameReward(){
		isOtherGameRewardEnable = true;
	}

	/// <summary>
	/// Focus loss starts timing an outside-game visit. Focus return pays the store-page reward
	/// once, then pays the outside-game reward only if the visit lasted at least 300 seconds.
	/// </summary>
	void OnApplicationFocus (bool focus){
		Debug.Log("===>>OnApplicationFocus,focus:"+focus+",isOpenGooglePlay:"+isOpenGooglePlay);
		Debug.Log("===>>OnApplicationFocus,isOpenOtherGame:"+isOpenOtherGame+",isOtherGameRewardEnable:"+isOtherGameRewardEnable);

		//判断是否打开googleplay，然后领取奖励
		if (focus) {
			if (isOpenGooglePlay) {
				isOpenGooglePlay = false;

				// HasKey makes the store-page reward a one-time grant that persists across runs.
				if (!PlayerPrefs.HasKey (unlock_key_is_receive_google_reward)) {
					Debug.Log ("===>>OnApplicationFocus google点赞奖励未领取");
					PlayerPrefs.SetInt (unlock_key_is_receive_google_reward, 1);

					showAdsRewardCount = 200;
					showAdsRewardContent = rewardContent1;
					CurrencyController.CreditBalance (showAdsRewardCount);
					DialogController.instance.ShowDialog (DialogType.RewardUnlockAds, DialogShow.REPLACE_CURRENT);
				} else {
					Debug.Log ("===>>OnApplicationFocus google点赞奖励已领取");
				}
			}
			//判断是否打开下载游戏并呆满时间
			//Invoke does not count while the app is in the background, so the time away is checked here
			if (isOpenOtherGame && otherGameLeaveTime >= 0f && Time.realtimeSinceStartup - otherGameLeaveTime >= 300f) {
				// The pending Invoke is cancelled, so the flag is set only once.
				this.CancelInvoke ("ChangeGetOtherGameReward");
				ChangeGetOtherGameReward ();
			}
			// The timer is cleared on every return, so each visit is measured separately.
			otherGameLeaveTime = -1f;

			// Paying also writes the received key, so later visits never start the timer again.
			if (isOpenOtherGame && isOtherGameRewardEnable) {
				Debug.Log("===>>OnApplicationFocus 领取下载其他游戏奖励");
				isOpenOtherGame = false;
				isOtherGameRewardEnable = false;
				
				PlayerPrefs.SetInt (unlock_key_is_receive_othergame_reward, 1);

				showAdsRewardCount = 199;
				showAdsRewardContent = rewardContent1;
				CurrencyController.CreditBalance (showAdsRewardCount);
				DialogController.instance.ShowDialog (DialogType.RewardUnlockAds, DialogShow.REPLACE_CURRENT);
			} else {
				// A return before the time is up cancels the timer and clears both flags. The
				// player must open the link again to retry.
				this.CancelInvoke ("ChangeGetOtherGameReward");

				isOpenOtherGame = false;
				isOtherGameRewardEnable = false;
			}
		} else {
			// The timer starts only for a link opened through OpenLinks and only if this reward
			// was never received.
			if (isOpenOtherGame) {
				if (!PlayerPrefs.HasKey (unlock_key_is_receive_othergame_reward)) {
					Debug.Log ("===>>OnApplicationFocus 开始计时下载其他游戏奖励");

					// Invoke's delay is in seconds, so 300 is five minutes of foreground time.
					this.Invoke ("ChangeGetOtherGameReward", 300f);
					otherGameLeaveTime = Time.realtimeSinceStartup;
				} else {
					Debug.Log("===>>OnApplicationFocus 下载其他游戏奖励已领取");
				}
			}
		}
	}
}
