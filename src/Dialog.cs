/*
 * Base of every dialog: Close unregisters it from DialogController, then destroys its object.
 */
using UnityEngine;

public class Dialog : MonoBehaviour
{
	public DialogType dialogType;

	protected virtual void Start()
	{
	}

	public void Close()
	{
		DialogController.instance.OnDialogClosed(this);
		Destroy(gameObject);
	}
}
