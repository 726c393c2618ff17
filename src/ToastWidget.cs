using UnityEngine;

public class ToastWidget : AbstractWidget
{
    public static float Toast(string msg)
    {
        throw new System.NotImplementedException();
    }

    public static float Toast(GameObject parent, string msg)
    {
        throw new System.NotImplementedException();
    }
}
