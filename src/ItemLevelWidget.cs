/*
 * Builds a level entry from the prefab and fills it from its LevelInfo. It keeps that LevelInfo,
 * so the chapter page can find the new level and a click handler can read which level was chosen.
 */
using UnityEngine;

// a level of a level select page: its number, lock, new mark and medals; a click on an open level opens its detail
public class ItemLevelWidget : AbstractWidget
{
    public UILabel labelNum;
    public UISprite imgLock;
    public UISprite imgNew;
    public UISprite[] imgMedals;

    private LevelInfo levelInfo;

    public static ItemLevelWidget Create(GameObject parent, int index, Vector3 pos, LevelInfo levelInfo, UIEventListener.VoidDelegate delClick)
    {
        GameObject obj = NGUITools.AddChild(parent, (GameObject)Resources.Load("Prefab/Component/ItemLevel"));
        obj.name = "level" + index;
        obj.transform.localPosition = pos;

        ItemLevelWidget item = obj.GetComponent<ItemLevelWidget>();
        item.levelInfo = levelInfo;
        // Battle levels show the mode's name in place of their serial number.
        item.labelNum.text = levelInfo.IsBattleLevel ? i18n.GetString(levelInfo.ModeInfo.NameId) : levelInfo.SerialNum;
        item.imgLock.gameObject.SetActive(levelInfo.LockedLevel);
        item.imgNew.gameObject.SetActive(levelInfo.IsNew);
        for (int i = 0; i < item.imgMedals.Length; i++)
        {
            // The first CountMedal medal sprites are shown; with three sprites and two medals, the
            // first two show and the third is hidden.
            item.imgMedals[i].gameObject.SetActive(i < levelInfo.CountMedal);
        }
        if (!levelInfo.LockedLevel)
        {
            // A locked level gets no click handler, so clicking it does nothing.
            UIEventListener.Get(obj).onClick = delClick;
        }
        return item;
    }

    public LevelInfo LevelInfo
    {
        get { return levelInfo; }
    }
}
