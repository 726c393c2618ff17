using UnityEngine;

public class BattleMatchingController : AbstractController
{
    public static void Create(UIEventListener.VoidDelegate del)
    {
        throw new System.NotImplementedException();
    }
}
