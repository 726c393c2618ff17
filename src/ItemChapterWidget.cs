/*
 * Builds one page of the level select. The chapter is placed at its page offset, and its levels
 * are laid out in rows of six. The level widgets are kept in creation order, so the page can hand
 * one back by index or find the new level to highlight.
 */
using System.Collections.Generic;
using UnityEngine;

// a page of the level select: a chapter and its levels
public class ItemChapterWidget : AbstractWidget
{
    private const int COUNT_ROW = 6;

    public UILabel labelName;
    public UISprite imgLock;

    private readonly List<ItemLevelWidget> levelList = new List<ItemLevelWidget>();

    public static ItemChapterWidget Create(GameObject parent, int index, int nameId, bool locked, LevelInfo[] levels, UIEventListener.VoidDelegate delClick)
    {
        GameObject obj = NGUITools.AddChild(parent, (GameObject)Resources.Load("Prefab/Component/ItemChapter"));
        obj.name = "chapter" + index;
        // Each chapter sits one page width to the right of the one before, so chapter 2 is at x =
        // 2 × PAGE_WIDTH.
        obj.transform.localPosition = new Vector3(index * LevelView.PAGE_WIDTH, 0f, 0f);

        ItemChapterWidget item = obj.GetComponent<ItemChapterWidget>();
        item.labelName.text = i18n.GetString(nameId);
        item.imgLock.gameObject.SetActive(locked);
        for (int i = 0; i < levels.Length; i++)
        {
            // Columns are centred around zero and rows go down from y = 80; level 7 lands in
            // column 1 of row 1, at x = (1 - 2.5) × 140 = -210 and y = 80 - 160 = -80.
            Vector3 pos = new Vector3((i % COUNT_ROW - (COUNT_ROW - 1) / 2f) * 140, 80 - i / COUNT_ROW * 160, 0f);
            item.levelList.Add(ItemLevelWidget.Create(obj, i, pos, levels[i], delClick));
        }
        return item;
    }

    public ItemLevelWidget GetItemLevelWidget(int index)
    {
        // The index is the level's position in the levels array given to Create, so it must be
        // below that array's length.
        return levelList[index];
    }

    // the focus on the new level of the chapter (after the new chapter alert)
    public void HighlightLevel()
    {
        foreach (ItemLevelWidget item in levelList)
        {
            // Only the first new level gets the focus effect, and if no level is new, nothing is
            // highlighted.
            if (item.LevelInfo.IsNew)
            {
                ParticleConstant.ShowEffectFocus(item.gameObject, item.transform, item.labelNum);
                return;
            }
        }
    }
}
