/*
 * Lays out one tab per car class and keeps the chosen class in GameSettings. A click or InitTab
 * stores the class and then calls the select delegate, so the caller can refresh. CreateTabList
 * must run first, because it sets that delegate.
 */
using UnityEngine;
using System.Collections.Generic;

// The car class tabs: a click selects the first car of the class.
public class ItemClassTabListWidget : AbstractWidget
{
    private const int TAB_SPACE = 120;

    private List<UISprite> tabList = new List<UISprite>();
    private Constant.VoidVoidDelegate delSelect;

    public void CreateTabList(int count, Constant.VoidVoidDelegate del)
    {
        delSelect = del;
        for (int i = 0; i < count; i++)
        {
            UISprite tab = NGUITools.AddSprite(gameObject, null, "tab_class_" + i);
            tab.name = "tab" + i;
            tab.transform.localPosition = new Vector3(Utils.GetPositionOfList(i, count, TAB_SPACE), 0, 0);
            UIEventListener.Get(tab.gameObject).onClick = SelectClass;
            tabList.Add(tab);
        }
    }

    private void SelectClass(GameObject button)
    {
        int index = tabList.FindIndex(tab => tab.gameObject == button);
        // A click on the class already chosen does nothing, so the chosen car in it is kept.
        if (index == GameSettings.IndexCarClass)
        {
            return;
        }
        GameSettings.IndexCarClass = index;
        // A newly chosen class starts at its first car.
        GameSettings.IndexCarItem = 0;
        delSelect();
    }

    public void InitTab(int index)
    {
        GameSettings.IndexCarClass = index;
        // Unlike a click, InitTab leaves IndexCarItem as it is and calls the delegate even when
        // the class doesn't change.
        delSelect();
    }

    public void SelectTab(int classIndex, int itemIndex)
    {
        for (int i = 0; i < tabList.Count; i++)
        {
            // The chosen class's tab is fully opaque, and every other tab is at half alpha.
            tabList[i].alpha = i == classIndex ? 1f : 0.5f;
        }
    }

    public void Disabled()
    {
        foreach (UISprite tab in tabList)
        {
            // The tabs are disabled through a UIButton added to each of them.
            tab.gameObject.AddComponent<UIButton>().isEnabled = false;
        }
    }
}
