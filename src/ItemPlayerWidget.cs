/*
 * Create places one racer entry per index, spaced along x, and fills it from GameSettings for the
 * hero or from the PlayerInfo for anyone else. UpdateHeroInfo can run again to refresh the hero's
 * entry after the head, name or chosen car changes.
 */
using UnityEngine;

// a racer of the level detail: the hero (index 0) with the car chosen, or an AI player with its car
public class ItemPlayerWidget : AbstractWidget
{
    private const int ITEM_SPACE = 110;

    public UISprite imgHead;
    public UILabel labelName;
    public UILabel labelCar;

    public static GameObject Create(GameObject parent, int index, bool isHero, PlayerInfo playerInfo)
    {
        GameObject obj = NGUITools.AddChild(parent, (GameObject)Resources.Load("Prefab/Component/ItemPlayer"));
        obj.name = "player" + index;
        // Entries go 110 apart to the right; index 3 sits at x = 330.
        obj.transform.localPosition = new Vector3(index * ITEM_SPACE, 0f, 0f);

        ItemPlayerWidget item = obj.GetComponent<ItemPlayerWidget>();
        if (isHero)
        {
            // The hero's entry doesn't read playerInfo, so playerInfo may be null for it.
            item.UpdateHeroInfo();
        }
        else
        {
            item.imgHead.spriteName = playerInfo.ImgHead;
            item.labelName.text = playerInfo.Name;
            item.labelCar.text = i18n.GetString(playerInfo.CarInfo.NameId);
        }
        return obj;
    }

    public void UpdateHeroInfo()
    {
        imgHead.spriteName = GameSettings.HeroHead;
        labelName.text = GameSettings.HeroName;
        labelCar.text = i18n.GetString(CarInfoModel.GetSelected().NameId);
    }
}
