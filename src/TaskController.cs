using UnityEngine;

public class TaskController : AbstractController
{
    public static void Create(AbstractController parent, Constant.VoidVoidDelegate delUpdate, Constant.VoidVoidDelegate delClose)
    {
        throw new System.NotImplementedException();
    }
}
