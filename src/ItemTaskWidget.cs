/*
 * Builds one row of the task list from a prefab for the task at a given index of the task table,
 * showing its description, reward, progress and claim state. The claim button calls GetAward,
 * which grants the reward through the task model, toasts what that returns, redraws the row and
 * then hands the row to the caller's delegate.
 */
using UnityEngine;

public class ItemTaskWidget : AbstractWidget
{
    public UILabel labelDesc;
    public UILabel labelProgress;
    public UISprite imgAward;
    public UILabel labelAward;
    public LabelButtonWidget btnGet;
    public UILabel labelGot;

    private TaskInfo taskInfo;
    private UIEventListener.VoidDelegate delGet;

    private void UpdateState()
    {
        // Progress is capped at the target for display: 7 done against a target of 5 shows 5/5.
        labelProgress.text = (int)Mathf.Min(taskInfo.Progress, taskInfo.Value) + "/" + taskInfo.Value;
        btnGet.gameObject.SetActive(taskInfo.IsDone && !taskInfo.IsGot);
        labelGot.gameObject.SetActive(taskInfo.IsGot);
    }

    private void GetAward(GameObject button)
    {
        ToastWidget.Toast(TaskInfoModel.GetAward(taskInfo));
        UpdateState();
        delGet(gameObject);
    }

    public static void Create(GameObject parent, int index, UIEventListener.VoidDelegate delGet)
    {
        GameObject obj = (GameObject)Instantiate(Resources.Load("Prefab/Component/ItemTask"));
        obj.transform.parent = parent.transform;
        // Rows stack downward 120 apart, so index 2 sits at y -240.
        obj.transform.localPosition = new Vector3(0, -120 * index, 0);
        obj.transform.localScale = Vector3.one;

        ItemTaskWidget item = obj.GetComponent<ItemTaskWidget>();
        item.taskInfo = TaskInfoData.datas[index];
        item.delGet = delGet;
        item.labelDesc.text = string.Format(i18n.GetString(item.taskInfo.DescId), item.taskInfo.Value);
        item.imgAward.spriteName = "item_" + item.taskInfo.AwardType;
        item.labelAward.text = "x" + item.taskInfo.AwardCount;
        item.labelGot.text = i18n.GetString(365);
        item.btnGet.SetLabel(183);
        item.btnGet.SetDelegate(item.GetAward);
        item.UpdateState();
    }
}
