using UnityEngine;

public class ServiceController : AbstractController
{
    public static void Create(CommonController commonController, AbstractController parent, int index)
    {
        throw new System.NotImplementedException();
    }
}
