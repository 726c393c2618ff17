using UnityEngine;

public class CarPaintController : AbstractController
{
    public static CarPaintController Create(CommonController commonController, UIEventListener.VoidDelegate delBuyCar)
    {
        throw new System.NotImplementedException();
    }

    public static CarPaintController GetInstance()
    {
        throw new System.NotImplementedException();
    }

    public void Init()
    {
        throw new System.NotImplementedException();
    }
}
