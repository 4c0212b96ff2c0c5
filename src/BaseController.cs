using UnityEngine;

public class BaseController : MonoBehaviour
{
	protected virtual void Awake()
	{
		// Every scene controller has the SDK controller before it uses it.
		UnLockSDKController.InitUnLockSDKController();
	}

	protected virtual void Start()
	{
	}
}
