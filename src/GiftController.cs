/*
 * Runs a gift offer dialog. Create builds the view from a prefab under the panel root's parent,
 * copies that root's transform, stores the gift and the two callbacks, and pushes the controller
 * onto the parent. A purchase goes through BuyInfoModel with this controller; on success a toast
 * shows and the dialog closes with the confirm callback, while Back closes it with the cancel
 * callback. Closing slides the view out and removes the controller after 0.2 seconds.
 */
using UnityEngine;

public class GiftController : AbstractController
{
    private GiftView giftView;
    private GiftInfo giftInfo;
    private UIEventListener.VoidDelegate delConfirm;
    private UIEventListener.VoidDelegate delCancel;

    void Awake()
    {
        giftView = GetComponent<GiftView>();
        giftView.delBuy = Buy;
        giftView.delClose = Back;
    }

    private void Buy(GameObject button)
    {
        BuyInfoModel.Buy(giftInfo.BuyInfo, giftInfo.Name, this, BuySuccess, null);
    }

    //物品已由BuyInfoModel.GetItem发放，礼包记为已领取
    private void BuySuccess(string msg)
    {
        ToastWidget.Toast(msg);
        Close(delConfirm);
    }

    public override void Back(GameObject button)
    {
        Close(delCancel);
    }

    private void Close(UIEventListener.VoidDelegate del)
    {
        giftView.MoveOut();
        // Invoke finds CloseInvoke by name, so renaming that method breaks the delayed removal;
        // the callback below runs at once, before the removal.
        Invoke("CloseInvoke", 0.2f);

        if (null != del)
        {
            del(null);
        }
    }

    protected void CloseInvoke()
    {
        Remove();
    }

    public static void Create(CommonController commonController, AbstractController parent, object p3, GiftInfo giftInfo, object p5, int depth, UIEventListener.VoidDelegate delConfirm = null, UIEventListener.VoidDelegate delCancel = null, Vector3? position = null, object p10 = null, bool flag = false)
    {
        GameObject viewGift = (GameObject)Instantiate(Resources.Load("Prefab/View/ViewGift"));
        GameObject root = GameObject.FindGameObjectWithTag("PanelRoot");
        viewGift.transform.parent = root.transform.parent;
        viewGift.transform.localPosition = root.transform.localPosition;
        viewGift.transform.localScale = root.transform.localScale;
        viewGift.transform.localEulerAngles = root.transform.localEulerAngles;

        GiftController giftController = viewGift.GetComponent<GiftController>();
        giftController.giftInfo = giftInfo;
        giftController.delConfirm = delConfirm;
        giftController.delCancel = delCancel;
        viewGift.GetComponent<GiftView>().Init(giftInfo, depth, position);

        parent.PushView(giftController);
    }
}
