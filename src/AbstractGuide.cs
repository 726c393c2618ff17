using UnityEngine;

public class AbstractGuide : MonoBehaviour
{
    public enum StepEnum
    {
        main,
        reward,
        win,
        lose,
        level,
        equip,
        car
    }

    public ItemAssistantWidget assistantWidget;
    public UITexture mask;
    public int step;
    public BetterList<Constant.VoidVoidDelegate> guideList;

    public static GameObject CreateGuide(GameObject parent, int depth)
    {
        throw new System.NotImplementedException();
    }

    public void InheritComponent(AbstractGuide guide, UIEventListener.VoidDelegate delSkip, string stepName)
    {
        throw new System.NotImplementedException();
    }

    public void SkipSimple(GameObject button)
    {
        throw new System.NotImplementedException();
    }

    public void SkipOne(GameObject button)
    {
        throw new System.NotImplementedException();
    }

    public void SkipTwo(GameObject button)
    {
        throw new System.NotImplementedException();
    }

    public void SkipThree(GameObject button)
    {
        throw new System.NotImplementedException();
    }

    public void NextStep()
    {
        throw new System.NotImplementedException();
    }

    public void SpeedUpChatMsg(string invokeName)
    {
        throw new System.NotImplementedException();
    }

    public void SetMaskDelegate(UIEventListener.VoidDelegate del)
    {
        throw new System.NotImplementedException();
    }

    public void SetLabelTip(string tip)
    {
        throw new System.NotImplementedException();
    }

    public void Remove()
    {
        throw new System.NotImplementedException();
    }
}
