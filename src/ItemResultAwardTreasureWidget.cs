/*
 * Create places a treasure in one of four fixed slots and, when a drop is allowed, lets a click
 * open it. Opening shows the won item's sprite and text, then calls the completion callback.
 * Enabled and Disabled work through a UIButton on the same object, which is added the first time
 * either is called.
 */
using UnityEngine;

// a treasure of the award (the guides name its parts): a normal one for each medal won, and the special one; a click opens it
public class ItemResultAwardTreasureWidget : AbstractWidget
{
    public UISprite ImgTreasure;
    public UISprite ImgGet;
    public UILabel LabelItemGet;

    private TreasureInfo treasureInfo;
    private Constant.VoidVoidDelegate completeCallback;

    public static ItemResultAwardTreasureWidget Create(ResultAfterWinController controller, GameObject parent, int index, bool allowDrop, TreasureInfo treasureInfo, LevelInfo levelInfo, Constant.VoidVoidDelegate completeCallback)
    {
        GameObject obj = (GameObject)Instantiate(Resources.Load("Prefab/Component/ItemResultAwardTreasure"));
        obj.transform.parent = parent.transform;
        // Positions always use a list of four, whatever number of treasures is actually created.
        obj.transform.localPosition = new Vector3(Utils.GetPositionOfList(index, 4, 160), 0, 0);
        obj.transform.localScale = Vector3.one;

        ItemResultAwardTreasureWidget item = obj.GetComponent<ItemResultAwardTreasureWidget>();
        item.treasureInfo = treasureInfo;
        item.completeCallback = completeCallback;
        // Indexes 0 to 2 are normal treasures, and index 3 or higher is the special one.
        item.ImgTreasure.spriteName = index < 3 ? "img_treasure" : "img_treasure_special";
        if (allowDrop)
        {
            UIEventListener.Get(obj).onClick = item.Open;
        }
        else
        {
            // A treasure with no drop is greyed and gets no click handler, so it can't be opened.
            item.ImgTreasure.color = Color.gray;
        }
        return item;
    }

    private void Open(GameObject button)
    {
        // Clearing the handler first means a treasure opens only once.
        UIEventListener.Get(gameObject).onClick = null;
        // The open sprite is the current name plus "_open", so "img_treasure" becomes
        // "img_treasure_open".
        ImgTreasure.spriteName += "_open";
        // The won item's sprite name is "item_" followed by the treasure type.
        ImgGet.spriteName = "item_" + treasureInfo.Type;
        LabelItemGet.text = BuyInfoModel.GetItem(treasureInfo.Type, treasureInfo.Count);
        ImgGet.gameObject.SetActive(true);
        LabelItemGet.gameObject.SetActive(true);
        // The callback is optional, so opening works without one.
        if (null != completeCallback)
        {
            completeCallback();
        }
    }

    public void Enabled()
    {
        SetEnabled(true);
    }

    public void Disabled()
    {
        SetEnabled(false);
    }

    private void SetEnabled(bool enabled)
    {
        UIButton button = GetComponent<UIButton>();
        if (null == button)
        {
            // A UIButton is added only if none is present, so later calls reuse it.
            button = gameObject.AddComponent<UIButton>();
        }
        button.isEnabled = enabled;
    }
}
