/*
 * Draws a performance as a row of blocks. ResetLayout destroys the old blocks and lays out count
 * new ones. SetValue lights the first showArray[value] blocks and shows that number.
 */
using UnityEngine;
using System.Collections.Generic;

// A performance shown as separate blocks, one a level, lit up to the current level.
public class ProgressDisperseWidget : AbstractWidget
{
    public UILabel labelName;
    public UILabel labelValue;

    private List<UISprite> blockList = new List<UISprite>();
    private int[] showArray;

    public void Init(string label)
    {
        labelName.text = label;
    }

    public void ResetLayout(int count, int space, int width, int[] showArray, int fullValue)
    {
        this.showArray = showArray;
        foreach (UISprite block in blockList)
        {
            Destroy(block.gameObject);
        }
        blockList.Clear();
        // The width is shared among fullValue slots: width 200, space 4 and fullValue 5 give (200
        // - 16) / 5 = 36, so blocks sit at x 0, 40, 80.
        int blockWidth = (width - space * (fullValue - 1)) / fullValue;
        for (int i = 0; i < count; i++)
        {
            UISprite block = NGUITools.AddSprite(gameObject, null, "img_progress");
            block.width = blockWidth;
            block.transform.localPosition = new Vector3(i * (blockWidth + space), 0, 0);
            blockList.Add(block);
        }
    }

    public void SetValue(int value)
    {
        for (int i = 0; i < blockList.Count; i++)
        {
            // value indexes showArray, so it must lie within it; unlit blocks stay faint at alpha
            // 0.2.
            blockList[i].alpha = i < showArray[value] ? 1f : 0.2f;
        }
        labelValue.text = showArray[value].ToString();
    }
}
