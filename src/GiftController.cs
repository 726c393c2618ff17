using UnityEngine;

public class GiftController : AbstractController
{
    public static void Create(CommonController commonController, AbstractController parent, object p3, GiftInfo giftInfo, object p5, int depth, UIEventListener.VoidDelegate delConfirm = null, UIEventListener.VoidDelegate delCancel = null, Vector3? position = null, object p10 = null, bool flag = false)
    {
        throw new System.NotImplementedException();
    }
}
