/*
 * Runs the upgrade screen for the selected car. Each of the four rows buys the next level of its
 * stat. On success the level is saved in GameSettings, the view is refreshed, and the two
 * callbacks from Create are called. Update rereads the car whenever the selection changes, and
 * Create fills the view at once.
 */
using UnityEngine;

public class CarUpgradeController : AbstractController
{
    private CarUpgradeView carUpgradeView;
    private Constant.VoidVoidDelegate delUpdate;
    private Constant.VoidVoidDelegate delEffect;
    private CarInfo carInfo;
    private int indexUpgrade;

    void Awake()
    {
        carUpgradeView = GetComponent<CarUpgradeView>();
        carUpgradeView.Init(Upgrade);
    }

    public override void Update()
    {
        base.Update();
        // the car may be switched while upgrading
        if (carInfo != CarInfoModel.GetSelected())
        {
            UpdateInfo();
        }
    }

    private int[] Levels
    {
        // The order is max speed, acceleration, control, crash. It matches the row index from the
        // view's IndexOf and the cases in UpgradeSuccess.
        get { return new int[] { carInfo.MaxspeedLevel, carInfo.AcceleLevel, carInfo.ControlLevel, carInfo.CrashLevel }; }
    }

    private void UpdateInfo()
    {
        carInfo = CarInfoModel.GetSelected();
        carUpgradeView.UpdateInfo(Levels, new int[] { carInfo.MaxspeedLevelCount, carInfo.AcceleLevelCount, carInfo.ControlLevelCount, carInfo.CrashLevelCount }, carInfo);
    }

    private void Upgrade(GameObject button)
    {
        indexUpgrade = carUpgradeView.IndexOf(button);
        // Buys the level after the current one: control at level 2 buys GetUpgradeBuyInfo(3). The
        // text passed is string 281 + row.
        BuyInfoModel.Buy(carInfo.GetUpgradeBuyInfo(Levels[indexUpgrade] + 1), i18n.GetString(281 + indexUpgrade), this, UpgradeSuccess, null);
    }

    private void UpgradeSuccess(string msg)
    {
        // Levels still gives the old level here, because the new one is saved only in the switch
        // below.
        int level = Levels[indexUpgrade] + 1;
        switch (indexUpgrade)
        {
            case 0:
                GameSettings.UpgradeLevelMaxspeed(carInfo, level);
                break;
            case 1:
                GameSettings.UpgradeLevelAccele(carInfo, level);
                break;
            case 2:
                GameSettings.UpgradeLevelControl(carInfo, level);
                break;
            // Row 3, and any other index, upgrades crash.
            default:
                GameSettings.UpgradeLevelCrash(carInfo, level);
                break;
        }
        UpdateInfo();
        delUpdate();
        delEffect();
    }

    public override void Back(GameObject button)
    {
        CarView carView = GameObject.FindGameObjectWithTag("UIRoot").GetComponent<CarView>();
        // The screen is removed only when Hide4Upgrade returns true; otherwise it stays open.
        if (carView.Hide4Upgrade())
        {
            carView.ObjCarUpgrade = null;
            Remove();
        }
    }

    public static GameObject Create(Constant.VoidVoidDelegate delUpdate, Constant.VoidVoidDelegate delEffect)
    {
        GameObject uiRoot = GameObject.FindGameObjectWithTag("UIRoot");
        GameObject viewCarUpgrade = NGUITools.AddChild(GameObject.FindGameObjectWithTag("PanelRoot"), (GameObject)Resources.Load("Prefab/View/ViewCarUpgrade"));
        CarUpgradeController controller = viewCarUpgrade.GetComponent<CarUpgradeController>();
        controller.delUpdate = delUpdate;
        controller.delEffect = delEffect;
        controller.UpdateInfo();
        uiRoot.GetComponent<CarController>().PushView(controller);
        return viewCarUpgrade;
    }
}
