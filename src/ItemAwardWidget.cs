using UnityEngine;

// the awards of a level under their titles: the coins of gold, silver and bronze with their conditions, and the record bonus
public class ItemAwardWidget : AbstractWidget
{
    private const int ITEM_SPACE = 200;

    public UILabel labelCondition;
    public UILabel labelCoin;

    public static void Create(GameObject parent, LevelInfo levelInfo)
    {
        for (int index = 0; index <= (int)RankInfo.RankEnum._MAX; index++)
        {
            GameObject obj = NGUITools.AddChild(parent, (GameObject)Resources.Load("Prefab/Component/ItemAward"));
            obj.name = "award" + index;
            obj.transform.localPosition = new Vector3(index * ITEM_SPACE, 0f, 0f);

            ItemAwardWidget item = obj.GetComponent<ItemAwardWidget>();
            if (index < (int)RankInfo.RankEnum._MAX)
            {
                item.labelCondition.text = levelInfo.GetConditionShowByIndex(index);
                item.labelCoin.text = levelInfo.AwardInfo.GetAward2Result(index).ToString();
            }
            else
            {
                item.labelCoin.text = levelInfo.AwardInfo.Award2BreakRecord.ToString();
            }
        }
    }
}
