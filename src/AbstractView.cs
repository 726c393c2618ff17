/*
 * Turns a view's clicks off and back on again. EnableButtons(false) walks the view's hierarchy,
 * turns off every clickable object that is still on and records it in buttonsOff.
 * EnableButtons(true) turns only those recorded buttons back on and then empties the list.
 */
using System.Collections.Generic;
using UnityEngine;

public class AbstractView : MonoBehaviour
{
    private readonly List<UIButton> buttonsOff = new List<UIButton>();

    // turns the clicks of this view's buttons off and back on (not those of a view inside it, such as a dialog)
    public void EnableButtons(bool enabled)
    {
        if (enabled)
        {
            foreach (UIButton button in buttonsOff)
            {
                button.isEnabled = true;
            }
            buttonsOff.Clear();
        }
        else
        {
            DisableButtons(transform);
        }
    }

    private void DisableButtons(Transform ts)
    {
        // The view's own transform carries AbstractView too, so only a nested view stops the walk.
        if (ts != transform && null != ts.GetComponent<AbstractView>())
        {
            return;
        }
        if (null != ts.GetComponent<UIEventListener>())
        {
            UIButton button = ts.GetComponent<UIButton>();
            if (null == button)
            {
                // A clickable object without a UIButton gets one, so that it can be turned off.
                button = ts.gameObject.AddComponent<UIButton>();
            }
            // Only buttons that were on are recorded, so a button that was already off stays off
            // when the view is enabled again.
            if (button.isEnabled)
            {
                button.isEnabled = false;
                buttonsOff.Add(button);
            }
        }
        foreach (Transform child in ts)
        {
            DisableButtons(child);
        }
    }
}
