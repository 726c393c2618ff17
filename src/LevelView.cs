using UnityEngine;

public class LevelView : AbstractView
{
    public static int entry;
    public UIEventListener.VoidDelegate delSelectPrev;
    public UIEventListener.VoidDelegate delSelectNext;
    public UIEventListener.VoidDelegate delShowCarSelect;
    public AudioClip soundContinue;
    public TitleBarInfoWidget titleBar;

    public CommonController CommonController
    {
        set { throw new System.NotImplementedException(); }
    }

    public bool IsMoveable
    {
        get { throw new System.NotImplementedException(); }
    }

    public bool IsChapterNewShow
    {
        set { throw new System.NotImplementedException(); }
    }

    public ItemChapterWidget GetItemChapterWidget(int index)
    {
        throw new System.NotImplementedException();
    }

    public AbstractWidget GetItemLevelWidget(int page, int index)
    {
        throw new System.NotImplementedException();
    }

    public void MoveOut()
    {
        throw new System.NotImplementedException();
    }

    public void SetNeededController(AbstractController controller, CommonController commonController)
    {
        throw new System.NotImplementedException();
    }

    public void ShowPanMain()
    {
        throw new System.NotImplementedException();
    }

    public void StartUpdateLevelPageIndex(int direction, int? distance)
    {
        throw new System.NotImplementedException();
    }
}
