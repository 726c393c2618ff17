using UnityEngine;

public class ItemSignInWidget : AbstractWidget
{
    public static ItemSignInWidget Create(GameObject parent, int index, UIEventListener.VoidDelegate delSignIn, int signInCount, bool isNeedSignIn)
    {
        throw new System.NotImplementedException();
    }

    public void SetStateGetted()
    {
        throw new System.NotImplementedException();
    }
}
