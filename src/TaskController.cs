/*
 * Opens the task list on top of a parent controller and reports back through two callbacks:
 * delUpdate after an award is taken, and delClose when the list is left.
 */
using UnityEngine;

public class TaskController : AbstractController
{
    private Constant.VoidVoidDelegate delUpdate;
    private Constant.VoidVoidDelegate delClose;

    void Awake()
    {
        TaskView taskView = GetComponent<TaskView>();
        taskView.delBack = Back;
        taskView.delGet = AfterGetAward;
    }

    private void AfterGetAward(GameObject item)
    {
        if (null != delUpdate)
        {
            delUpdate();
        }
    }

    public override void Back(GameObject button)
    {
        if (null != delClose)
        {
            delClose();
        }
        Remove();
    }

    public static void Create(AbstractController parent, Constant.VoidVoidDelegate delUpdate, Constant.VoidVoidDelegate delClose)
    {
        GameObject obj = (GameObject)Instantiate(Resources.Load("Prefab/View/ViewTask"));
        TaskController controller = obj.GetComponent<TaskController>();
        // Awake has already wired the view's buttons, but they reach these fields only when
        // clicked, so setting them here is still in time.
        controller.delUpdate = delUpdate;
        controller.delClose = delClose;
        parent.PushView(controller);
    }
}
