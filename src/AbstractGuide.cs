using UnityEngine;

// a guide over the screen: the mask, the assistant's chat, the tip and the skip button; its steps (guideList) run
// one after another, each waiting for a click on the mask or on a widget shown above it (AbstractWidget.ShowGuide)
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

    [System.NonSerialized]
    public ItemAssistantWidget assistantWidget;
    public UITexture mask;
    public UILabel labelTip;
    public LabelButtonWidget btnSkip;
    public int step;
    public BetterList<Constant.VoidVoidDelegate> guideList;

    private string stepName;

    // parent null: the view's panel root
    public static GameObject CreateGuide(GameObject parent, int depth)
    {
        GameObject obj = (GameObject)Object.Instantiate(Resources.Load("Prefab/Component/Guide"));
        if (null == parent)
        {
            parent = GameObject.FindGameObjectWithTag("PanelRoot");
        }
        obj.transform.parent = parent.transform;
        obj.transform.localPosition = Vector3.zero;
        obj.transform.localScale = Vector3.one;

        AbstractGuide guide = obj.GetComponent<AbstractGuide>();
        guide.mask.depth = depth;
        guide.labelTip.depth = depth + 3;
        guide.btnSkip.label.depth = depth + 3;
        guide.btnSkip.SetLabel(215);
        guide.SetLabelTip(null);
        return obj;
    }

    // the guide's own component takes the prefab's parts; no skip button without delSkip
    public void InheritComponent(AbstractGuide guide, UIEventListener.VoidDelegate delSkip, string stepName)
    {
        mask = guide.mask;
        labelTip = guide.labelTip;
        btnSkip = guide.btnSkip;
        this.stepName = stepName;
        btnSkip.SetDelegate(delSkip);
        btnSkip.gameObject.SetActive(null != delSkip);
    }

    public void SkipSimple(GameObject button)
    {
        switch (stepName)
        {
            case "main":
                GuideConstant.FinishGuideSimpleMain();
                break;
            case "car":
                GuideConstant.FinishGuideSimpleCar();
                break;
            case "equip":
                GuideConstant.FinishGuideSimpleCarEquip();
                break;
            case "level":
                GuideConstant.FinishGuideSimpleLevel();
                break;
            default:
                GuideConstant.FinishGuideSimpleResultWin();
                break;
        }
        Skip();
    }

    public void SkipOne(GameObject button)
    {
        GuideConstant.FinishGuideOne();
        Skip();
    }

    public void SkipTwo(GameObject button)
    {
        GuideConstant.FinishGuideTwo();
        Skip();
    }

    public void SkipThree(GameObject button)
    {
        GuideConstant.FinishGuideThree();
        Skip();
    }

    // the views the guide turned off come back
    private void Skip()
    {
        CommonController commonController = SceneConstant.CommonController;
        if (commonController)
        {
            commonController.EnableView();
        }
        Remove();
    }

    public void NextStep()
    {
        step++;
        if (step < guideList.size)
        {
            guideList[step]();
        }
    }

    // a click on the mask while the assistant talks ends her message at once
    public void SpeedUpChatMsg(string invokeName)
    {
        SetMaskDelegate(delegate (GameObject button)
        {
            if (IsInvoking(invokeName))
            {
                CancelInvoke(invokeName);
                Invoke(invokeName, 0f);
            }
        });
    }

    public void SetMaskDelegate(UIEventListener.VoidDelegate del)
    {
        UIEventListener.Get(mask.gameObject).onClick = del;
    }

    // null hides the tip
    public void SetLabelTip(string tip)
    {
        labelTip.text = tip;
        labelTip.gameObject.SetActive(null != tip);
    }

    // the guide goes with what it still shows on the widgets
    public void Remove()
    {
        foreach (GameObject item in GameObject.FindGameObjectsWithTag("ItemGuide"))
        {
            Destroy(item);
        }
        Destroy(gameObject);
    }
}
