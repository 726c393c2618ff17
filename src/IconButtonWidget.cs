using UnityEngine;

public class IconButtonWidget : AbstractWidget
{
    public void SetDelegate(UIEventListener.VoidDelegate del)
    {
        throw new System.NotImplementedException();
    }

    public void Show()
    {
        throw new System.NotImplementedException();
    }

    public void Hide()
    {
        throw new System.NotImplementedException();
    }

    public void ShowCurrencyContent(int buyId)
    {
        throw new System.NotImplementedException();
    }

    public void ShowCurrencyContent(BuyInfo buyInfo)
    {
        throw new System.NotImplementedException();
    }
}
