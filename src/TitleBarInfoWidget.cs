using System.Collections.Generic;
using UnityEngine;

public class TitleBarInfoWidget : AbstractWidget
{
    // the title bars on screen, refreshed after a reward or a purchase
    private static readonly List<TitleBarInfoWidget> titleBars = new List<TitleBarInfoWidget>();

    public AbstractWidget btnBack;
    public UILabel labelCoin;
    public UILabel labelDiamond;

    void OnEnable()
    {
        titleBars.Add(this);
        UpdateData();
    }

    void OnDisable()
    {
        titleBars.Remove(this);
    }

    public void ShowBtnBack()
    {
        btnBack.gameObject.SetActive(true);
    }

    public void HideBtnBack()
    {
        btnBack.gameObject.SetActive(false);
    }

    // the back button goes to the top view of the controller's stack, as the Back key
    public void SetNeededController(AbstractController controller, CommonController commonController)
    {
        UIEventListener.Get(btnBack.gameObject).onClick = controller.BackTop;
    }

    public void UpdateData()
    {
        labelCoin.text = GameSettings.CountCoin.ToString();
        labelDiamond.text = GameSettings.CountDiamond.ToString();
    }

    public static void UpdateDataAfterGetReward()
    {
        titleBars.RemoveAll(titleBar => !titleBar);
        foreach (TitleBarInfoWidget titleBar in titleBars)
        {
            titleBar.UpdateData();
        }
    }
}
