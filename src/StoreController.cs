using UnityEngine;

public class StoreController : AbstractController
{
    public static void Create(AbstractController parent, int indexStore, CommonController commonController)
    {
        throw new System.NotImplementedException();
    }
}
