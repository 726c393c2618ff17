using UnityEngine;

public class SwitchScaleWidget : AbstractWidget
{
    public bool scaleAble;

    public void Out()
    {
        throw new System.NotImplementedException();
    }
}
