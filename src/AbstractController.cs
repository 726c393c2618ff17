using System.Collections.Generic;
using UnityEngine;

public class AbstractController : MonoBehaviour
{
    // the views on screen, the top one last: the Back key goes to the top one
    private static readonly List<AbstractController> viewStack = new List<AbstractController>();
    private static int frameBack = -1;

    private bool retained;

    public virtual void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape) && frameBack != Time.frameCount && this == Top)
        {
            frameBack = Time.frameCount;
            BackTop(null);
        }
    }

    public virtual void Back(GameObject button)
    {
        Remove();
    }

    public void PushView(AbstractController controller)
    {
        viewStack.Remove(controller);
        viewStack.Add(controller);
    }

    public void Remove()
    {
        viewStack.Remove(this);
        Destroy(gameObject);
    }

    // a view that Back does not close (a loading dialog that may not be closed)
    public void Retain()
    {
        retained = true;
    }

    // Back of the top view, as the Back key (the title bars' back button)
    public void BackTop(GameObject button)
    {
        AbstractController top = Top;
        if (null != top && !top.retained)
        {
            top.Back(button);
        }
    }

    private static AbstractController Top
    {
        get
        {
            viewStack.RemoveAll(controller => !controller);
            return viewStack.Count > 0 ? viewStack[viewStack.Count - 1] : null;
        }
    }

    public void EnableStoreView()
    {
        EnableView<StoreView>(true);
    }

    public void EnableLevelView()
    {
        EnableView<LevelView>(true);
    }

    public void DisableStoreView()
    {
        EnableView<StoreView>(false);
    }

    public void DisableLevelView()
    {
        EnableView<LevelView>(false);
    }

    public void DisableCarView()
    {
        EnableView<CarView>(false);
    }

    public static void EnableView<T>(bool enabled) where T : AbstractView
    {
        T view = FindObjectOfType<T>();
        if (null != view)
        {
            view.EnableButtons(enabled);
        }
    }
}
