using UnityEngine;

// The framed background of a dialog-like view, with its title.
public class DialogBaseWidget : AbstractWidget
{
    public UILabel labelTitle;

    public void Show()
    {
        gameObject.SetActive(true);
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }

    public void SetTitle(string title)
    {
        labelTitle.text = title;
    }
}
