/*
 * Adds the question and answer at one index of HelpInfoData, stacking the entries 160 apart
 * downwards; index 2 sits at y = -320.
 */
using UnityEngine;

public class ItemQAWidget : AbstractWidget
{
    public UILabel labelQuestion;
    public UILabel labelAnswer;

    public static void Create(GameObject parent, int index)
    {
        GameObject obj = (GameObject)Instantiate(Resources.Load("Prefab/Component/ItemQA"));
        obj.transform.parent = parent.transform;
        obj.transform.localPosition = new Vector3(0, -160 * index, 0);
        obj.transform.localScale = Vector3.one;

        ItemQAWidget item = obj.GetComponent<ItemQAWidget>();
        // The index must be within HelpInfoData.datas.
        item.labelQuestion.text = i18n.GetString(HelpInfoData.datas[index].TxtQuestionId);
        item.labelAnswer.text = i18n.GetString(HelpInfoData.datas[index].TxtAnswerId);
    }
}
