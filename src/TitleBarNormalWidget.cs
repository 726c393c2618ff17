/*
 * A title bar whose label is set by SetTitle and whose back button gets its click handler through
 * SetDelBack.
 */
using UnityEngine;

public class TitleBarNormalWidget : AbstractWidget
{
    public ImageButtonWidget btnBack;
    public UILabel labelTitle;

    public void SetDelBack(UIEventListener.VoidDelegate del)
    {
        btnBack.SetDelegate(del);
    }

    public void SetTitle(string title)
    {
        labelTitle.text = title;
    }
}
