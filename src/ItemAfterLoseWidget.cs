using UnityEngine;

// an offer after a lost race: what it is, and its price or its state once bought
public class ItemAfterLoseWidget : AbstractWidget
{
    public UILabel labelTitle;
    public UILabel labelDesc;
    public UILabel labelPrice;

    public void Init(UIEventListener.VoidDelegate del, string title, string desc, int price)
    {
        Init(del, title, desc, price.ToString());
    }

    public void Init(UIEventListener.VoidDelegate del, string title, string desc, string text)
    {
        UIEventListener.Get(gameObject).onClick = del;
        labelTitle.text = title;
        labelDesc.text = desc;
        labelPrice.text = text;
    }
}
