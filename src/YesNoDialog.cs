/// <summary>
/// Dialog whose yes and no buttons both just close it unless overridden.
/// </summary>
public class YesNoDialog : Dialog
{
	public virtual void OnYesClick()
	{
		Close();
	}

	public virtual void OnNoClick()
	{
		Close();
	}
}
