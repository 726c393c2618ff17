/*
 * Drives a Unity equipment dialog for a car. Awake fills localized titles and button labels, and
 * the start label depends on whether the selected level is a battle. Start attaches the click
 * delegates and then shows or removes a discount badge. InitEquipList builds one widget per
 * equipment entry inside panEquipment, and UpdateEquipInfo shows the background again and
 * refreshes each of those widgets. The upgrade and battle Show/Hide pairs move this panel to x
 * -1000 and back through its SwitchWidget. The upgrade pair also drives the CarView, so CarView
 * must be set before they run.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

public class CarEquipView : AbstractView
{
    private CarView carView;
    public DialogBaseWidget dialogBackground;
    public GameObject panEquipment;
    public LabelButtonWidget btnItempack;

    public UISprite imgDiscount;
    public UILabel labelDiscount;

    public LabelButtonWidget btnUpgrade;
    public LabelButtonWidget btnStart;

    public UIEventListener.VoidDelegate delItempack;
    public UIEventListener.VoidDelegate delUpgrade;
    public UIEventListener.VoidDelegate delStart;

    private List<ItemEquipmentWidget> itemEquipList = new List<ItemEquipmentWidget>();
    void Awake()
    {
        dialogBackground.SetTitle(i18n.GetString(315));
        btnItempack.SetLabel(61);
        btnUpgrade.SetLabel(467);

        if (!LevelInfoModel.GetSelected().IsBattleLevel)
        {
            btnStart.SetLabel(i18n.GetString(316));
        }
        else
        {
            btnStart.SetLabel(i18n.GetString(757));
        }
        
    }
    void Start()
    {
        // The delegate fields are read once here, so they must be assigned before Start runs.
        // Reassigning a field later does not change the buttons.
        btnItempack.SetDelegate(delItempack);
        btnUpgrade.SetDelegate(delUpgrade);
        btnStart.SetDelegate(delStart);

        int[] discount = ShopInfoModel.GetDiscount(ShopInfoModel.GetShopInfo(16));
        // Only the first discount value is checked. At 10 or more, both badge objects are
        // destroyed. At 8, for example, the badge stays and its label is formatted with 8.
        if (discount[0] >= 10)
        {
            GameObject.Destroy(imgDiscount.gameObject);
            GameObject.Destroy(labelDiscount.gameObject);
        }
        else
        {
            labelDiscount.text = string.Format(i18n.GetString(15), discount[0]);
        }
    }
    public void InitEquipList(AbstractController parentController)
    {
        int equipCount = EquipInfoModel.GetTotalCount();
        for (int i = 0; i < equipCount; i++)
        {
            // Each widget receives its index and the total count. Calling this method again
            // appends a second set, because the list is never cleared.
            ItemEquipmentWidget obj = ItemEquipmentWidget.Create(parentController, panEquipment, i, equipCount);
            itemEquipList.Add(obj);
        }
    }
    public void UpdateEquipInfo(GameObject button)
    {
        // The button argument is passed on unused. It exists so this method matches the
        // VoidDelegate click signature.
        Hide4Gift(button);
        foreach (ItemEquipmentWidget itemEquip in itemEquipList)
        {
            itemEquip.UpdateInfo();
        }
    }
    public List<ItemEquipmentWidget> ItemEquipList
    {
        get
        {
            return this.itemEquipList;
        }
    }
    public CarView CarView
    {
        get
        {
            return carView;
        }
        set
        {
            carView = value;
        }
    }
    public void Show4Gift()
    {
        dialogBackground.Hide();
    }
    public void Hide4Gift(GameObject button)
    {
        dialogBackground.Show();
    }
    public void Show4Upgrade()
    {
        carView.carShowWidget.Hide();
        carView.titleBar.GetComponent<SwitchWidget>().Out();
        GetComponent<SwitchWidget>().Pos = new Vector3(-1000f, 0, 0);
    }
    public void Hide4Upgrade()
    {
        carView.titleBar.GetComponent<SwitchWidget>().In();
        GetComponent<SwitchWidget>().Pos = new Vector3(0f, 0, 0);
    }
    public void Show4Battle()
    {
        gameObject.GetComponent<SwitchWidget>().Pos = new Vector3(-1000f, 0, 0);
    }
    public void Hide4Battle()
    {
        gameObject.GetComponent<SwitchWidget>().Pos = new Vector3(0f, 0, 0);
    }
}
