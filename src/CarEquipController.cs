/*
 * Runs the equipment panel that opens over the garage screen. Create instantiates the prefab under
 * the PanelRoot object, matches its scale and rotation, calls Init with the CarController and
 * CarView found on the UIRoot object, and pushes it onto that controller's view stack. Init must
 * run before the upgrade or back paths because it sets carView. After 0.2 s the assistant widget
 * appears, and either the equip guide or the item pack offer opens. Back slides the title bar and
 * the panel out and, 0.1 s later, hides the equip layout and removes the panel.
 */
using UnityEngine;

public class CarEquipController : AbstractController
{
    private AbstractController parentController;
    private CarView carView;
    private CarEquipView carEquipView;
    void Awake()
    {
        carEquipView = GetComponent<CarEquipView>();
        carEquipView.delItempack = ShowItempack;
        carEquipView.delUpgrade = Upgrade;
    }
    void Start()
    {
        UMengConstant.CheckFirstCarEquipView();
    }
    void ShowItempack(GameObject button)
    {
        
        carEquipView.Show4Gift();
        // No common controller is passed. After the gift, the view refreshes its equipment and
        // leaves gift mode through Hide4Gift, and the dialog is anchored at the item pack button.
        GiftController.Create(null, parentController, null, GiftInfoModel.GetGiftInfoById(GiftInfoData.GIFT_ITEMPACK), null, 0, carEquipView.UpdateEquipInfo, carEquipView.Hide4Gift, carEquipView.btnItempack.transform.localPosition);
    }
    void Upgrade(GameObject button)
    {
        carEquipView.Show4Upgrade();
        Invoke("UpgradeInvoke", 0.2f);
    }
    protected void UpgradeInvoke()
    {
        AssistantUpgradeController.Create(carEquipView.Hide4Upgrade, carView.titleBar);
    }
    void Init(AbstractController controller , CarView carView , UIEventListener.VoidDelegate delStartGame)
    {
        parentController = controller;
        this.carView = carView;
        carEquipView.CarView = carView;
        carView.titleBar.GetComponent<SwitchWidget>().In();
        Invoke("InitInvoke", 0.2f);
        carEquipView.delStart = delStartGame;
        carEquipView.InitEquipList(parentController);
    }
    protected void InitInvoke()
    {

        ItemAssistantWidget.Create(base.gameObject, 0, ItemAssistantWidget.POS_LEFT_BOTTOM);
        // The guide takes precedence; the item pack offer opens on its own only when no guide is
        // due and some equipment is lacking.
        if (GuideConstant.NeedShowGuideSimpleCarEquip())
        {
            SimpleCarEquipGuide.Create(null,0,carEquipView);
        }
        else if (EquipInfoModel.IsAnyEquipLack())
        {
            this.ShowItempack(null);
        }
    }
    public override void Back(GameObject button)
    {
        MoveOut4Car();
        Invoke("BackInvoke", 0.1f);
    }
    protected void BackInvoke()
    {
        GameObject.FindGameObjectWithTag("UIRoot").GetComponent<CarView>().Hide4Equip();
        Remove();
    }
    public static GameObject Create(UIEventListener.VoidDelegate delStartGame)
    {
        GameObject viewCarEquip = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/View/ViewCarEquip"));

        GameObject uiRoot = GameObject.FindGameObjectWithTag("UIRoot");
        GameObject panelRoot = GameObject.FindGameObjectWithTag("PanelRoot");
        viewCarEquip.transform.parent = panelRoot.transform;

        SwitchWidget switchWidget = viewCarEquip.GetComponent<SwitchWidget>();
        // Without a SwitchWidget the panel sits at PanelRoot's position; with one it starts at
        // posOut.
        if (null == switchWidget)
        {
            viewCarEquip.transform.localPosition = panelRoot.transform.localPosition;
        }
        else
        {
            viewCarEquip.transform.localPosition = switchWidget.posOut;
        }
        
        viewCarEquip.transform.localScale = panelRoot.transform.localScale;
        viewCarEquip.transform.localEulerAngles = panelRoot.transform.localEulerAngles;
        viewCarEquip.GetComponent<CarEquipController>().Init(uiRoot.GetComponent<CarController>(), uiRoot.GetComponent<CarView>(), delStartGame);

        AbstractController controller = viewCarEquip.GetComponent<CarEquipController>();
        uiRoot.GetComponent<CarController>().PushView(controller);
        return viewCarEquip;
    }
    public void MoveOut4Car()
    {
        carView.titleBar.GetComponent<SwitchWidget>().Out();
        GetComponent<SwitchWidget>().Out();
    }
}
