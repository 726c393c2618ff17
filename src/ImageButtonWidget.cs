/*
 * A base button that sends its clicks to one delegate and shows or hides its own GameObject.
 */
using UnityEngine;

public class ImageButtonWidget : AbstractWidget
{
    public void SetDelegate(UIEventListener.VoidDelegate del)
    {
        // Assigns rather than adds, so a later call replaces the earlier handler.
        UIEventListener.Get(gameObject).onClick = del;
    }

    public void Show()
    {
        gameObject.SetActive(true);
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }
}
