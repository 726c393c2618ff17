/*
 * Lists the tasks. delBack and delGet, which TaskController fills in its Awake, are read in Start,
 * after every Awake has run, and each task index gets one item widget.
 */
using UnityEngine;

public class TaskView : AbstractView
{
    public TitleBarNormalWidget titleBar;
    public GameObject panItem;

    public UIEventListener.VoidDelegate delBack;
    public UIEventListener.VoidDelegate delGet;

    void Awake()
    {
        titleBar.SetTitle(i18n.GetString(371));
    }

    void Start()
    {
        titleBar.SetDelBack(delBack);

        for (int i = 0; i < TaskInfoData.datas.Length; i++)
        {
            ItemTaskWidget.Create(panItem, i, delGet);
        }
    }
}
