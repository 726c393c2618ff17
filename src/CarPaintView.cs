/*
 * Draws one sprite per paint, tinted with the paint's first color, in a row under panPaint, and
 * sends their clicks to the controller. IndexOf maps a clicked sprite back to its paint index.
 * ShowSelected enlarges the chosen sprite and shows or hides the buy button.
 */
using UnityEngine;
using System.Collections.Generic;

// view－车辆换漆
public class CarPaintView : AbstractView
{
    private const int ITEM_SPACE = 90;

    public GameObject panPaint;
    public IconButtonWidget btnBuy;

    private List<UISprite> itemList = new List<UISprite>();

    public void ShowPaintList(PaintInfo[] paintArray, UIEventListener.VoidDelegate delSelect)
    {
        foreach (UISprite item in itemList)
        {
            // The old sprites are destroyed first, so the list can be rebuilt for another car.
            Destroy(item.gameObject);
        }
        itemList.Clear();
        for (int i = 0; i < paintArray.Length; i++)
        {
            UISprite item = NGUITools.AddSprite(panPaint, null, "img_paint");
            item.name = "paint" + i;
            item.color = paintArray[i].Color1;
            item.transform.localPosition = new Vector3(Utils.GetPositionOfList(i, paintArray.Length, ITEM_SPACE), 0, 0);
            UIEventListener.Get(item.gameObject).onClick = delSelect;
            itemList.Add(item);
        }
    }

    public int IndexOf(GameObject item)
    {
        // Gives -1 when the object is not one of the sprites.
        return itemList.FindIndex(sprite => sprite.gameObject == item);
    }

    // buyId: what the buy button offers (the car or the paint), -1 for nothing
    public void ShowSelected(int index, int buyId)
    {
        for (int i = 0; i < itemList.Count; i++)
        {
            itemList[i].transform.localScale = i == index ? new Vector3(1.2f, 1.2f, 1f) : Vector3.one;
        }
        if (buyId < 0)
        {
            btnBuy.Hide();
        }
        else
        {
            btnBuy.Show();
            btnBuy.ShowCurrencyContent(buyId);
        }
    }
}
