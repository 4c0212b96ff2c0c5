using UnityEngine;

public class ShowRateDialog : MonoBehaviour
{

    public ShowRateDialog()
    {
    }

    public void Show()
    {
       
    }
}
