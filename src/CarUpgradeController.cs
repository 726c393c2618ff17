using UnityEngine;

public class CarUpgradeController : AbstractController
{
    public static GameObject Create(Constant.VoidVoidDelegate delUpdate, Constant.VoidVoidDelegate delEffect)
    {
        throw new System.NotImplementedException();
    }
}
