/*
 * A one-step guide on the garage's main button. Create builds the shared guide prefab, adds this
 * component and calls Init, which runs Step01 at once. The assistant's message plays first; when
 * it ends, or when the mask is clicked, the main button is raised above the mask. A click on it
 * turns the view back on and removes the guide.
 */
using UnityEngine;

// the main feature guide's part in the garage: on to the race with the car
public class CarGuide : AbstractGuide
{
    private CarView carView;

    public void Init(CarView carView)
    {
        this.carView = carView;

        // The skip button marks guide two as finished.
        InheritComponent(GetComponent<AbstractGuide>(), SkipTwo, StepEnum.car.ToString());

        step = 0;
        guideList = new BetterList<Constant.VoidVoidDelegate>();
        guideList.Add(Step01);
        guideList[step]();
    }

    public static void Create(GameObject parent, int depth, CarView carView)
    {
        GameObject obj = CreateGuide(parent, depth);
        obj.AddComponent<CarGuide>();
        obj.GetComponent<CarGuide>().Init(carView);
    }

    private void Step01()
    {
        assistantWidget = ItemAssistantWidget.Create(gameObject, mask.depth, ItemAssistantWidget.POS_LEFT_BOTTOM, string.Empty, true, null);

        float time = assistantWidget.PrintChat(i18n.GetString(607), false);
        Invoke("Step01Invoke", time);

        SpeedUpChatMsg("Step01Invoke");
    }

    protected void Step01Invoke()
    {
        carView.btnMain.ShowGuide(null, mask.depth, 2, 292, Step01Event);
    }

    private void Step01Event(GameObject button)
    {
        carView.EnableView();
        carView.btnMain.HideGuide(null, mask.depth);
        // DelClick runs the button's own click handler, so the guided tap still does what the
        // button normally does.
        carView.btnMain.DelClick(button);

        Remove();
    }
}
