// Stand-in for the Android activity behind AndroidJavaObject: the phone's ad, sign-in and billing SDK,
// which cannot be had here. It records each call and answers as the SDK does, by a message to the
// UnLockSDKController object on the next frame: login is always granted and a rewarded video always
// watched to the end. Payment is never made: CallPay is only recorded.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		public static readonly List<string> calls = new List<string> ();

		public void Call (string methodName, params object[] args)
		{
			string call = (methodName + " " + string.Join (" ", args)).Trim ();
			Debug.Log ("(android) " + call);
			calls.Add (call);
			if (methodName == "CallOneLinkAdsLogin") {
				Answer ("AndroidLoginFinish", args [0]);
			} else if (methodName == "CallRewardedVideoAds") {
				Answer ("AndroidShowAdsResult", ((string)args [0]).Split ('|') [1]);
			}
		}

		static void Answer (string methodName, object value)
		{
			Engine.Schedule (null, 0, null, () => GameObject.Find ("UnLockSDKController")?.SendMessage (methodName, value));
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className)
		{
		}

		public T GetStatic<T> (string fieldName) where T : AndroidJavaObject, new()
		{
			return new T ();
		}
	}
}
