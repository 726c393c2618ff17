using UnityEngine;

public class TitleBarInfoWidget : AbstractWidget
{
    public AbstractWidget btnBack;

    public void ShowBtnBack()
    {
        throw new System.NotImplementedException();
    }

    public void HideBtnBack()
    {
        throw new System.NotImplementedException();
    }

    public void SetNeededController(AbstractController controller, CommonController commonController)
    {
        throw new System.NotImplementedException();
    }

    public void UpdateData()
    {
        throw new System.NotImplementedException();
    }

    public static void UpdateDataAfterGetReward()
    {
        throw new System.NotImplementedException();
    }
}
