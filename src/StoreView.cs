/*
 * Runs the store's tabs. Init labels each tab, hooks its change to ShowGoods and its click to
 * SelectTab, then selects the starting tab. Selecting clears every toggle, marks the chosen tab
 * and runs each tab's change, through which ShowGoods rebuilds the goods from the selected tab's
 * row of ShopInfoData.
 */
using UnityEngine;

public class StoreView : AbstractView
{
    public enum tabIndex4Store
    {
        diamond,
        dollars
    }

    // tab labels: diamond, exchange (coins), car packs, items, as ShopInfoData.datas
    static readonly int[] TAB_LABEL_IDS = { 11, 12, 13, 14 };

    public TitleBarInfoWidget titleBar;
    public ItemStoreTabWidget[] tabs;
    public GameObject panGoods;

    private AbstractController controller;
    private int indexSelected;

    public void Init(AbstractController controller, CommonController commonController, int indexStore)
    {
        this.controller = controller;

        titleBar.SetNeededController(controller, commonController);
        titleBar.ShowBtnBack();

        for (int i = 0; i < tabs.Length; i++)
        {
            // TAB_LABEL_IDS is indexed by tab, so there can be at most four tabs.
            tabs[i].SetLabel(TAB_LABEL_IDS[i]);
            tabs[i].SetDelChange(ShowGoods);
            UIEventListener.Get(tabs[i].gameObject).onClick = SelectTab;
        }
        SetSelected(indexStore);
    }

    private void SelectTab(GameObject button)
    {
        SetSelected(System.Array.IndexOf(tabs, button.GetComponent<ItemStoreTabWidget>()));
    }

    public void SetSelected(int index)
    {
        // This is set first because ShowGoods reads it when the change handlers fire.
        indexSelected = index;
        foreach (ItemStoreTabWidget tab in tabs)
        {
            tab.GetComponent<UIToggle>().value = false;
        }
        tabs[index].Selected();

        // what NGUI's toggle group runs on a change: each tab's onChange
        foreach (ItemStoreTabWidget tab in tabs)
        {
            tab.OnChange();
        }
    }

    private void ShowGoods(GameObject button)
    {
        foreach (Transform goods in panGoods.transform)
        {
            NGUITools.Destroy(goods.gameObject);
        }
        // The marked-widget list is cleared along with the destroyed goods, so it only holds
        // widgets created below.
        ItemStoreGoodsWidget.wigetWithMarkList.Clear();

        ShopInfo[] shopInfos = ShopInfoData.datas[indexSelected];
        for (int i = 0; i < shopInfos.Length; i++)
        {
            // More than four goods use the scroll layout, so a row of five puts every good in it.
            if (shopInfos.Length > 4)
            {
                ItemStoreGoodsWidget.Create4Scroll(controller, panGoods, shopInfos[i], i, shopInfos.Length);
            }
            else
            {
                ItemStoreGoodsWidget.Create(controller, panGoods, shopInfos[i], i, shopInfos.Length);
            }
        }
    }
}
