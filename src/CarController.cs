/*
 * Runs the garage screen where the player browses, buys, paints, upgrades and test-drives cars,
 * then moves on to equipment and the race. Create instantiates the view prefab and calls Init
 * before the first frame. Awake binds the view's button delegates to these handlers, and Start
 * registers the controller and hands it and the shared CommonController to the view. Continue
 * checks the selected car against the level's mode, may detour through buy or switch dialogs, and
 * then opens the equipment panel, whose start button leads to StartGame. Several steps are
 * deferred with Invoke so a view transition can play first.
 */
using UnityEngine;
public class CarController : AbstractController {
    private CarView carView;
    /// <summary>
    /// Unity runs this during instantiation, before Create calls Init, so carView is already set
    /// when Init uses it.
    /// </summary>
    private void Awake()
    {
        carView = this.GetComponent<CarView>();
        carView.delBuyCarPackage = BuyCarPackage;
        carView.delSelectPrev = SelectPrev;
        carView.delSelectNext = SelectNext;
        carView.delBuyCar = BuyCar;
        carView.delTestDirve = TestDirve;
        carView.delSuperGift = ShowSuperGift;
        carView.delChangePaint = ChangePaint;
        carView.delSwitchPaint = SwitchPaint;
        carView.delUpgrade = Upgrade;
        carView.delContinue = Continue;
    }
    private void Start()
    {
        // Start runs after Init, so commonController is already assigned when it is passed to the
        // view.
        PushView(this);
        carView.SetNeededController(this, commonController);
    }
    public override void Update()
    {
        base.Update();
    }
    public void BuyCarPackage(GameObject button)
    {
        UMengConstant.CheckFirstCarPackage();
        StoreController.Create(this, 2, commonController);
    }
    public void SelectPrev(GameObject button)
    {
        // Steps back through the cars of the current class and wraps into the previous class.
        // Example: at item 0 the index becomes -1, so SubIndexCarClass is called first and the
        // count is then read for the new class; a class of 4 cars gives item 3.
        int index = GameSettings.IndexCarItem - 1;
        if (index < 0)
        {
            GameSettings.SubIndexCarClass();
            index = CarInfoModel.GetClassSubCount(GameSettings.IndexCarClass) - 1;
        }
        GameSettings.IndexCarItem = index;
        carView.UpdateCarInfo();
    }
    public void SelectNext(GameObject button)
    {
        // Mirrors SelectPrev: at item 3 in a class of 4 cars, index 4 reaches the count, so the
        // class index advances and selection restarts at item 0.
        int index = GameSettings.IndexCarItem + 1;
        if (index >= CarInfoModel.GetClassSubCount(GameSettings.IndexCarClass))
        {
            GameSettings.AddIndexCarClass();
            index = 0;
        }
        GameSettings.IndexCarItem = index;
        carView.UpdateCarInfo();
    }
    public void BuyCar(GameObject button)
    {
        CarInfo carInfo = CarInfoModel.GetSelected();
        BuyInfoModel.Buy(carInfo.BuyId, i18n.GetString(carInfo.NameId), this, BuyCarSuccess); 
    }
    private void BuyCarSuccess(string msg)
    {
        // Logs the purchase under the selected car's alias and then re-enables the common view.
        UMengConstant.OnEvent("Exchange", string.Format("Garage_{0}", CarInfoModel.GetSelected().Alias));
        commonController.EnableView();
    }
    private void BuyCarSuccess4PerformanceLack(string msg)
    {
        // Used when the level's own car was bought from the performance dialog: it first switches
        // selection to that car and opens equipment, then runs the normal purchase-success steps.
        PerformanceLackConfirm4Buyed(null);
        this.BuyCarSuccess(msg);
    }

    private void BuyCarFail4PerformanceLack(GameObject button)
    {
        // A failed purchase re-runs the performance check, which reopens the matching dialog if
        // the selected car still falls short.
        this.CheckPerformance();
    }
    private void TestDirve(GameObject button)
    {
        // With a test chance (value 1), the level launches after a 0.1 s delay; otherwise the gift
        // offer for the test car is shown, with InitTestDrive as its callback.
        if (GameSettings.HasTestChance == 1)
        {
            Invoke("TestDirveInvoke", 0.1f);
        }
        else
        {
            GiftController.Create(commonController, this, null, GiftInfoModel.GetGiftInfoByCarId(GameSettings.TestCarId), null, 0, carView.InitTestDrive);
        }
    }
    protected void TestDirveInvoke()
    {
        // Nothing happens unless PlayLevelTest returns true. CarView.entry is static, so the value
        // set here outlives the scene replacement.
        if (LevelInfoModel.PlayLevelTest())
        {
            UMengConstant.CheckFirstTryViewFromGarage();
            CarView.entry = (int)CarView.EntryEnum.test;
            SceneConstant.ReplaceScene(this, (int)SceneEnum.H, SceneConstant.SCENE_CAR);
        }
    }
    private void ShowSuperGift(GameObject button)
    {
        GiftController.Create(commonController, this, null, GiftInfoModel.GetSuperGiftInfo(), null, 0, carView.InitSuperGift, null, carView.btnSuperGift.transform.localPosition);
    }
    public void ChangePaint(GameObject button)
    {
        carView.Show4Paint();
        // BuyCar becomes the paint controller's purchase callback; the returned controller is kept
        // so SwitchPaint can close it.
        carPaintController = CarPaintController.Create(commonController, BuyCar);
    }
    public void SwitchPaint(GameObject button)
    {
        // Ignored while the upgrade view is open; otherwise it toggles, closing the open paint
        // panel through its Back or opening a new one.
        if (!carView.IsUpgradeView)
        {
            if (carView.IsPaintView)
            {
                if (carPaintController)
                {
                    carPaintController.Back(button);
                }
            }
            else
            {
                this.ChangePaint(button);
            }
        }
    }
    public void Upgrade(GameObject button)
    {
        // The upgrade panel is created only if Show4Upgrade reports true, 0.1 s later. Its object
        // is stored on the view so ContinueDel can destroy it.
        if (carView.Show4Upgrade(true))
        {
            Invoke("UpgradeInvoke", 0.1f);
        }
        
    }
    protected void UpgradeInvoke()
    {
        GameObject objCarUpgrade = CarUpgradeController.Create(carView.UpdateCarPerformance, carView.ShowEffectUpgradePerformance);
        carView.ObjCarUpgrade = objCarUpgrade;
    }
    public void Continue(GameObject button)
    {
        // Only a passing check continues directly; when it fails, the dialog's buttons reach
        // ContinueDel later.
        if (CheckPerformance())
        {
            this.ContinueDel(button);
        }
    }
    public void ContinueDel(GameObject button)
    {
        // If the upgrade panel is still open, it is torn down first: the equip layout is restored,
        // performance is refreshed for the selected car, and the panel is destroyed and its
        // reference cleared so a repeat call skips this block.
        if (null != carView.ObjCarUpgrade)
        {
            carView.Show4Equip();
            carView.Hide4Upgrade();
            carView.UpdateCarPerformance(CarInfoModel.GetSelected());
            GameObject.Destroy(carView.ObjCarUpgrade);
            carView.ObjCarUpgrade = null;
        }
        carView.Show4Equip();
        // The equipment panel is created 0.1 s later with StartGame as its start callback. Its
        // object is stored on the view for BuyEquipSuccess.
        Invoke("ContinueDelInvoke", 0.1f);
    }
    protected void ContinueDelInvoke()
    {
        GameObject objCarEquip = CarEquipController.Create(StartGame);
        carView.ObjCarEquip = objCarEquip;
    }
    /// <summary>
    /// Returns true when the selected car meets the mode's requirement: Control of at least 70 for
    /// drift, Crash of at least 2 for impact, and any car for other modes. Otherwise it shows a
    /// dialog naming the level's own car and returns false. If that car is locked, confirm buys it;
    /// if not, confirm switches to it. Cancel in either case continues with the current car.
    /// </summary>
    private bool CheckPerformance()
    {
        LevelInfo levelInfo = LevelInfoModel.GetSelected();
        if (levelInfo.ModeInfo.Id == RaceMode.MODE_DRIFT)
        {
            CarInfo carInfo = CarInfoModel.GetSelected();
            if (carInfo.Control >= 70f)
            {
                return true;
            }
            if (LevelInfoModel.GetSelected().CarInfo.Locked)
            {
                ComponentConstant.CreateDialog(commonController, this, string.Format(i18n.GetString(543), i18n.GetString(LevelInfoModel.GetSelected().CarInfo.NameId)), PerformanceLackConfirm, PerformanceLackCancel).ReverseDelClose(true).InitText(btnTextId4Confirm: 525).InitTextSize(null, null, 30);
            }
            else
            {
                ComponentConstant.CreateDialog(commonController, this, string.Format(i18n.GetString(545), i18n.GetString(LevelInfoModel.GetSelected().CarInfo.NameId)), PerformanceLackConfirm4Buyed, PerformanceLackCancel4Buyed).InitText(btnTextId4Confirm: 524).InitTextSize(null, null, 30).ReverseDelClose(true);
            }
            return false;
        }
        else if (levelInfo.ModeInfo.Id == RaceMode.MODE_IMPACT)
        {
            CarInfo carInfo = CarInfoModel.GetSelected();
            if (carInfo.Crash >= 2)
            {
                return true;
            }
            if (LevelInfoModel.GetSelected().CarInfo.Locked)
            {
                ComponentConstant.CreateDialog(commonController, this, string.Format(i18n.GetString(544), i18n.GetString(LevelInfoModel.GetSelected().CarInfo.NameId)), PerformanceLackConfirm, PerformanceLackCancel).ReverseDelClose(true).InitText(btnTextId4Confirm: 525).InitTextSize(null, null, 30);
            }
            else
            {
                ComponentConstant.CreateDialog(commonController, this, string.Format(i18n.GetString(546), i18n.GetString(LevelInfoModel.GetSelected().CarInfo.NameId)), PerformanceLackConfirm4Buyed, PerformanceLackCancel4Buyed).InitText(btnTextId4Confirm: 524).InitTextSize(null, null, 30).ReverseDelClose(true);
            }
            return false;
        }
        return true;
    }
    private void PerformanceLackConfirm(GameObject button)
    {
        CarInfo carInfo = LevelInfoModel.GetSelected().CarInfo;
        BuyInfoModel.Buy(carInfo.BuyId, i18n.GetString(carInfo.NameId), this, BuyCarSuccess4PerformanceLack, BuyCarFail4PerformanceLack);   
    }
    private void PerformanceLackCancel(GameObject button)
    {
        this.ContinueDel(button);
    }
    private void PerformanceLackConfirm4Buyed(GameObject button)
    {
        // Selects the level's car by looking up its class and item indexes, then refreshes the
        // view before going on to equipment.
        GameSettings.IndexCarClass = CarInfoModel.GetCarClassIndex(LevelInfoModel.GetSelected().CarInfo);
        GameSettings.IndexCarItem = CarInfoModel.GetCarItemIndex(LevelInfoModel.GetSelected().CarInfo.Id);
        carView.UpdateCarInfo();
        this.ContinueDel(button);
    }
    private void PerformanceLackCancel4Buyed(GameObject button)
    {
        this.ContinueDel(button);
    }
    public void StartGame(GameObject button)
    {
        AudioUtil.PlaySoundEffect(carView.soundContinue);
        // Normal levels must first pass the equipment check. Battle levels go to matchmaking,
        // which later starts the race through StartGameDel.
        if (!LevelInfoModel.GetSelected().IsBattleLevel)
        {
            if (CheckEquipAmount())
            {
                Invoke("StartGameInvoke", 0.01f);
            }
        }
        else
        {
            carView.Show4Battle();
            Invoke("StartBattleMatchingInvoke", 0.01f);
        }
        
    }
    protected void StartGameInvoke()
    {

        UMengConstant.CheckFirstClickStart();
        LevelInfo levelInfo = LevelInfoModel.GetSelected();
        // The player's vehicle is built from the hero settings and the selected car; the race gets
        // one slot per entry in the level's PlayerArray.
        VehicleInfo mainInfo = new VehicleInfo(true, GameSettings.HeroName, GameSettings.HeroHead, CarInfoModel.GetSelected(), null);
        GameSettings.LevelPlayed(levelInfo);
        // Test levels use up the test chance here, at the moment the race actually starts.
        if (levelInfo.IsTestLevel)
        {
            GameSettings.UseTestChance();
        }
        RaceManager.StartLevel(RaceConfig.GetLevelConfig(levelInfo), mainInfo, levelInfo.PlayerArray.Length);
    }
    protected void StartGameDel(GameObject button)
    {
        this.StartGameInvoke();
    }
    protected void StartBattleMatchingInvoke()
    {
        BattleMatchingController.Create(StartGameDel);
    }
    private bool CheckEquipAmount()
    {
        // Shows the equipment-lack dialog at most once per controller: after the first time,
        // countTipEquipLack is positive and every later call returns true. Elements 0 to 3 of the
        // lack info fill the message, and element 4 is the EquipInfo kept for EquipLackConfirm.
        if (countTipEquipLack > 0)
        {
            return true;
        }
        object[] lackInfo = EquipInfoModel.CheckEquipLackInfo(LevelInfoModel.GetSelected());
        if (null != lackInfo)
        {
            countTipEquipLack++;
            equipLackInfo = (EquipInfo)lackInfo[4];
            ComponentConstant.CreateDialog(commonController, this, string.Format(i18n.GetString(550), lackInfo[0], lackInfo[1], lackInfo[2], lackInfo[3]), EquipLackConfirm, EquipLackCancel).InitText(btnTextId4Confirm: 525).InitTextSize(null, null, 30).ReverseDelClose(true).AppendBuyInfo(BuyInfoModel.GetInfo(equipLackInfo.BuyId));
            return false;
        }
        else
        {
            return true;
        }
    }
    private void EquipLackConfirm(GameObject button)
    {
        BuyInfoModel.Buy(equipLackInfo.BuyId, i18n.GetString(equipLackInfo.NameId), this, BuyEquipSuccess, BuyEquipFail); 
    }
    private void EquipLackCancel(GameObject button)
    {
        // Declining the purchase still starts the race, after 0.1 s.
        Invoke("StartGameInvoke", 0.1f);
    }
    private void BuyEquipSuccess(string msg)
    {
        // Refreshes the equipment panel, if it exists, before the race starts.
        if (null != carView.ObjCarEquip)
        {
            carView.ObjCarEquip.GetComponent<CarEquipView>().UpdateEquipInfo(null);
        }
        ToastWidget.Toast(msg);
        Invoke("StartGameInvoke", 0.1f);
    }
    private void BuyEquipFail(GameObject button)
    {
        this.CheckEquipAmount();
    }


    /// <summary>
    /// Set by CheckEquipAmount and read by EquipLackConfirm.
    /// </summary>
    private EquipInfo equipLackInfo;
    /// <summary>
    /// Counts how often the lack dialog was shown; any value above zero skips the check.
    /// </summary>
    private int countTipEquipLack;
    private CommonController commonController;
    private CarPaintController carPaintController;
    public void Init(CommonController controller)
    {
        commonController = controller;
        if (commonController)
        {
            commonController.ShowOperateView();
        }
        // The car show widget is shared from the common controller, and its car model is hidden
        // when carView.IsResultFailEntry is true.
        carView.carShowWidget = commonController.carShowWidget;
        if (carView.IsResultFailEntry)
        {
            carView.carShowWidget.carView.SetActive(false);
        }
    }

    public override void Back(GameObject button)
    {
        // The view slides out first, and the previous scene is restored 0.1 s later.
        carView.MoveOut();
        Invoke("BackInvoke", 0.1f);
    }

    protected void BackInvoke()
    {
        SceneConstant.ReplaceLastScene(this);
    }
    public static void Create(CommonController commonController)
    {
        GameObject viewCar = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/View/ViewCar"));
        CarController carController = viewCar.GetComponent<CarController>();
        carController.Init(commonController);
    }
}
