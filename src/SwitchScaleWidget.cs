using UnityEngine;

// a dialog's panel that shrinks away when it closes (at once when not scaleAble)
public class SwitchScaleWidget : AbstractWidget
{
    public bool scaleAble = true;

    public void Out()
    {
        TweenScale.Begin(gameObject, scaleAble ? 0.2f : 0f, Vector3.zero);
    }
}
