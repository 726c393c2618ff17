/*
 * Drives the car selection screen. Awake sets up the stat bars and class tabs and takes in the
 * static entry value. Start wires the delegates supplied by a controller onto the buttons and
 * applies any car limit from the selected level. UpdateCarInfo, the class tabs' callback,
 * refreshes the model, logo, stats, score and lock-dependent buttons for the selected car. The
 * equip, paint and upgrade modes slide panels away by setting SwitchWidget positions to ±1000 on
 * x, restore them to 0, and track each mode in a flag.
 */
using UnityEngine;
using UnionAssets.FLE;
using System;


/// <summary>
/// view－车控制
/// </summary>
public class CarView : AbstractView 
{
	//进度条宽度
	private const int PROGRESS_WIDTH = 160;
	/// <summary>
	/// Gap used with PROGRESS_WIDTH to lay out the crash bar; PROGRESS_WIDTH is also the length a
	/// stat bar gets when a car's ceiling equals the global full value.
	/// </summary>
	private const int PROGRESS_SPACE = 2;
	
	public CarShowWidget carShowWidget;
	//主面板
	public GameObject panMain; 
	public TitleBarInfoWidget titleBar;
	public GameObject backCollider;
	//logo模型
	public GameObject panSymbol;
	public UISprite imgLogo;
	//车名臣
	public UILabel labelCarName;
	//性能评分
	public UILabel labelPerformanceScore;
	//推荐性能标签
	public UILabel labelCarRecommend;
	//当前性能标签
	public UILabel labelCarCurrent;
	//最高速度
	public ProgressContinuousWidget progressMaxspeed;
	//加速度
	public ProgressContinuousWidget progressAccele;
	//操控性能
	public ProgressContinuousWidget progressControl;
	//耐撞性能
	public ProgressDisperseWidget progressCrash;
	//下方所有面板及控件
	public GameObject panProperty;
	public UISprite imgLine;
	public UISprite imgType;
	//类型名切换
	public ItemClassTabListWidget panClassTab;
	public LabelButtonWidget  btnBuyCarPackage;

	//左右切换按钮
	public GameObject panSwitch;
	//左切换
	public ImageButtonWidget btnPrev;
	//右切换
	public ImageButtonWidget btnNext;
	//锁定时操作按钮
	public GameObject panLock;
	//购买
	public IconButtonWidget btnBuyCar;
	//锁定按钮
	public ImageButtonWidget btnLockCar;
	//试玩按钮
	public MarkButtonWidget btnTestDirve;	
	//超值礼包购买按钮
	public LabelButtonWidget btnSuperGift;		
	//换漆
	public LabelButtonWidget btnChangePaint;
	//升级
	public LabelButtonWidget btnUpgrade;

	//返回主城
	public LabelButtonWidget btnMain;		
	
	/// <summary>
	/// Every widget in this array is slid together by MoveIn and MoveOut.
	/// </summary>
	public SwitchWidget[] switchArray;
	
	/// <summary>
	/// Set by SetNeededController; Start dereferences it when the second guide is shown, and
	/// Show4Paint and Hide4Paint reach the car model through it.
	/// </summary>
	private CommonController commonController;
	//升级视图
	private GameObject objCarUpgrade;
	//装备视图
	private GameObject objCarEquip;
	
	private bool isEquipView;

	/// <summary>
	/// While true, UpdateCarInfo re-initialises the paint controller for the newly selected car.
	/// </summary>
	private bool isPaintView;
	
	private bool isUpgradeView;
	
	public AudioSource soundUpgrade;
	
	public AudioClip soundContinue;
	
	/// <summary>
	/// Car required by the selected level when that level has a car limit; it stays null otherwise.
	/// </summary>
	private CarInfo limitCarInfo = null; 
	//试玩时间
	private int giftCountDownTime = 7200;
	
	//超值礼包车
	private CarInfo giftCarInfo = null;
	//推荐车辆性能系数
	private int performanceScoreRecommend = 0;
	//标记入口
	private int entryCurrent;
	/// <summary>
	/// Set by whoever opens this view before it wakes; Awake copies it to entryCurrent and resets
	/// it to normal, so a later opening that sets nothing starts as normal.
	/// </summary>
	public static int entry;
	
	/// <summary>
	/// Created once, 0.5 s after the first car refresh, and repositioned by ResetEffectLine after
	/// leaving upgrade mode.
	/// </summary>
	private GameObject effectLine = null;
	/// <summary>
	/// Both upgrade effects are kept so that the next upgrade can destroy them before spawning new
	/// ones.
	/// </summary>
	private GameObject effectUpgradePerformance01 = null;
	private GameObject effectUpgradePerformance02 = null;
	
	//标记入口
	public enum EntryEnum
	{
		/// <summary>
		/// Compared as ints against entryCurrent; the chosen value decides which score labels show
		/// and what the main button does for an owned or locked car.
		/// </summary>
		normal,
		garage,
		test,
		resultFail,
		battle
	}
	
	//所有代理
	public UIEventListener.VoidDelegate delBuyCarPackage;
	/// <summary>
	/// These must be assigned before Start, which passes their current values to the buttons once;
	/// reassigning a field later does not rewire. delContinue and delBuyCar are read again on every
	/// ShowCarLocked.
	/// </summary>
	public UIEventListener.VoidDelegate delSelectPrev;
	public UIEventListener.VoidDelegate delSelectNext;
	public UIEventListener.VoidDelegate delBuyCar;
	public UIEventListener.VoidDelegate delTestDirve;
	public UIEventListener.VoidDelegate delSuperGift;
	public UIEventListener.VoidDelegate delChangePaint;
	public UIEventListener.VoidDelegate delSwitchPaint;
	public UIEventListener.VoidDelegate delUpgrade;
	public UIEventListener.VoidDelegate delContinue;
	
	private void Awake()
	{
		// Each continuous bar gets a label and the global full value it is scaled against; the
		// crash bar is discrete and is laid out per car in UpdateCarInfo.
		progressMaxspeed.Init(i18n.GetString(281), GameData.VAL_FULL_MAX_SPEED);
		progressAccele.Init(i18n.GetString(282), GameData.VAL_FULL_ACCELE);
		progressControl.Init(i18n.GetString(283), GameData.VAL_FULL_CONTROL);
		progressCrash.Init(i18n.GetString(284));
		// The tab list gets one tab per car class and UpdateCarInfo as its callback for refreshing
		// the shown car.
		panClassTab.CreateTabList(CarInfoModel.GetClassCount(),new Constant.VoidVoidDelegate(UpdateCarInfo));
	
		btnBuyCarPackage.SetLabel(i18n.GetString(288));

		btnSuperGift.SetLabel(82);
		btnChangePaint.SetLabel(i18n.GetString(289));
		btnUpgrade.SetLabel(i18n.GetString(290));
		
		entryCurrent = entry;
		entry = (int)EntryEnum.normal;
	}
	
	// Use this for initialization
	void Start () 
	{
		//返回手势
		UIEventListener.Get(backCollider).onClick = delSwitchPaint;
		
		btnBuyCarPackage.SetDelegate(delBuyCarPackage);
		
		btnPrev.SetDelegate(delSelectPrev);
		btnNext.SetDelegate(delSelectNext);
		
		TweenPosition tween4Prev = btnPrev.GetComponentInChildren<TweenPosition>();
		// Tween endpoints are scaled by the screen ratio, so with ratioWidth 1.5 an x of 20
		// becomes 30 and the arrows keep their relative travel.
		tween4Prev.from = Vector3.Scale(tween4Prev.from, new Vector3(Constant.ratioWidth, Constant.ratioHeight, 1));
		tween4Prev.to = Vector3.Scale(tween4Prev.to, new Vector3(Constant.ratioWidth, Constant.ratioHeight, 1));
	
		TweenPosition tween4Next = btnNext.GetComponentInChildren<TweenPosition>();
		tween4Next.from = Vector3.Scale(tween4Next.from, new Vector3(Constant.ratioWidth, Constant.ratioHeight, 1));
		tween4Next.to = Vector3.Scale(tween4Next.to, new Vector3(Constant.ratioWidth, Constant.ratioHeight, 1));
		
			
		btnBuyCar.SetDelegate(delBuyCar);
		// The buy button and the lock icon both start the same purchase delegate.
		btnLockCar.SetDelegate(delBuyCar);
		
		btnTestDirve.SetDelegate(delTestDirve);
		
		btnSuperGift.SetDelegate(delSuperGift);
		
		//初始化试玩按钮
		InitTestDrive(null);
		//初始化超值礼包按钮
		InitSuperGift(null);
				
		btnChangePaint.SetDelegate(delChangePaint);
		btnUpgrade.SetDelegate(delUpgrade);
		
		LevelInfo selected = LevelInfoModel.GetSelected();
		// A car-limited level selects its required car through the class and item indices; outside
		// garage entry it also removes the arrows and disables the tabs, so no other car can be
		// picked.
		if(selected.IsCarLimit) {
			limitCarInfo = CarInfoModel.GetCarInfo(selected.CarId);
			GameSettings.IndexCarClass = CarInfoModel.GetCarClassIndex(limitCarInfo);
			GameSettings.IndexCarItem = CarInfoModel.GetCarItemIndex(limitCarInfo.Id);
			
			if (entryCurrent != (int)EntryEnum.garage) {
				btnPrev.Remove();
				btnNext.Remove();
				panClassTab.Disabled();
			}
		}

		string strCarRecommend = selected.GetCarLimitShow();
		
		// Stored before InitTab, so any car refresh that InitTab triggers compares the current
		// score against this recommendation.
		performanceScoreRecommend = selected.CarInfo.PerformanceScoreBase;
		labelCarRecommend.text = strCarRecommend + i18n.GetString(564/*＊推荐性能*/) 
			+ performanceScoreRecommend + i18n.GetString(565/*分以上*/);
		
		panClassTab.InitTab(GameSettings.IndexCarClass);
			
		
		// Normal entry may start the guide after disabling the view; resultFail opens upgrade mode
		// after 0.3 s; battle keeps both score labels; garage and test hide them.
		if (entryCurrent == (int)EntryEnum.normal)
		{
			UMengConstant.CheckFirstIntoCar();
			
			if(GuideConstant.NeedShowGuideTwo())
			{
				commonController.DisableView();
				CarGuide.Create(panMain.transform.parent.gameObject, 0, this);
			}
		}
		else if (entryCurrent == (int)EntryEnum.resultFail)
		{
			Invoke("UpgradeImmediately", 0.3f);
		}  else if(entryCurrent == (int)EntryEnum.battle) {
		} else {
			labelCarRecommend.gameObject.SetActive(false);
			labelCarCurrent.gameObject.SetActive(false);
			
		}

		if (GuideConstant.NeedShowGuideSimpleCar())
		{
			SimpleCarGuide.Create(panMain.transform.parent.gameObject, 0, this);
		}

		// Runs only when no object tagged ViewGuide is found in the scene.
		if (null == GameObject.FindGameObjectWithTag("ViewGuide"))
		{
			UMengConstant.CheckFirstGarageView();
		}
	}
	
	protected void UpgradeImmediately()
	{
		// The upgrade controller is created only when the car widget accepts the switch. It gets
		// UpdateCarPerformance to refresh the bars and ShowEffectUpgradePerformance for the
		// effect.
		if (Show4Upgrade(false))
		{
			GameObject objUpgrade =	CarUpgradeController.Create(UpdateCarPerformance, ShowEffectUpgradePerformance);
			ObjCarUpgrade = objUpgrade;
		}
	}
	
	//初始化试玩车按钮
	public void InitTestDrive(GameObject button) {
		//如果不需要显示试玩车辆则不显示该按钮
		if(CarInfoModel.NeedShowTestCar() && entryCurrent != (int)EntryEnum.test) {
			// The icon sprite name is the item prefix joined to the test car's alias.
			btnTestDirve.SetIcon(GameData.ItemImgEnum.item_CAR_ + "" + CarInfoModel.GetCarInfo(GameSettings.TestCarId).Alias);
			// A pending test chance shows a one-time offer with no countdown.
			if (GameSettings.HasTestChance == 1)
			{
				btnTestDirve.SetLabel(372/*大礼包赠送试玩车*/);
				btnTestDirve.SetLabelSub(373/*每个玩家可用1次*/);
				btnTestDirve.SetMarkValue(1);
			}
			else
			{
				double aTestDriveGiftTime = Convert.ToDouble(GameSettings.TestDriveGiftTime);		//免费领取时间
				// nowTime is in seconds from the current ticks, and the stored gift time is
				// compared with it as seconds. Remaining equals 7200 minus the elapsed time, so
				// 1000 seconds elapsed leaves 6200, shown as hours:minutes:seconds.
				double nowTime = new TimeSpan(DateTime.Now.Ticks).TotalSeconds;
				giftCountDownTime = 7200 - (int)(nowTime - aTestDriveGiftTime);
				// Hidden once the offer has run out, or when the stored time lies ahead of the
				// clock.
				if(giftCountDownTime <= 0 || (nowTime - aTestDriveGiftTime) < 0) {
					btnTestDirve.Hide();
				} else {
					btnTestDirve.SetLabel(374/*免费试玩车*/);
					btnTestDirve.SetLabelSub(string.Format(i18n.GetString(375/*剩余 {0}*/),
						Utils.ConvertTime2String4HMS(giftCountDownTime, "{0}:{1}:{2}")));
					btnTestDirve.SetMarkValue(1);
					// The guard keeps repeated calls, such as on resume, from stacking a second
					// one-second timer; each call recomputes the remaining time from the clock.
					if (!IsInvoking("CountDownGiftTime"))
					{
						InvokeRepeating("CountDownGiftTime", 0, 1);		
					}
				}
			}
		} else {
			btnTestDirve.Hide();
		}
	}
	
	/*
	 * 手机免费领取赠车倒计时
	 */
	protected void CountDownGiftTime()
	{
		// Shows the current value and then decrements, so it ticks down once per second under
		// InvokeRepeating; at zero each tick hides the button.
		if(giftCountDownTime <= 0) {
			btnTestDirve.Hide();
		} else {
			btnTestDirve.SetLabelSub(string.Format(i18n.GetString(375/*剩余 {0}*/),
				Utils.ConvertTime2String4HMS(giftCountDownTime, "{0}:{1}:{2}")));
			giftCountDownTime--;
		}
	}
	
	//初始化特别版购买按钮
	public void InitSuperGift(GameObject button) 
	{
		GiftInfo aGiftInfo = GiftInfoModel.GetSuperGiftInfo();
		// An already claimed gift hides the button whatever the car's state.
		if (aGiftInfo.IsGot)
		{
			btnSuperGift.Hide();
			return;
		}
		
		// The gift car is looked up once and cached. Without a car id the button is hidden and
		// nothing is cached, so the lookup repeats on the next call.
		if (null == giftCarInfo)
		{
			int? giftCarId = GiftInfoModel.GetSuperGiftInfo().CarId;
			if (null != giftCarId)
			{
				giftCarInfo = CarInfoModel.GetCarInfo(giftCarId.Value);
			}
			else
			{
				btnSuperGift.Hide();
			}
		}
		
		if (null!=giftCarInfo)
		{
			// The offer shows only while the gift car is still locked.
			if (giftCarInfo.Locked)
			{
				btnSuperGift.Show();
			}
			else
			{
				btnSuperGift.Hide();
			}
		}
	}
	
	void OnApplicationPause(bool isPause)
	{
		// On resume the countdown is recomputed from the clock, because the per-second invoke does
		// not advance the count while the app is paused.
		if(isPause) {
		} else {
			InitTestDrive(null);
		}
	}
	
	#region 三级控制器接口


	/// <summary>
	/// Stores the shared controller and passes both controllers on to the title bar.
	/// </summary>
	public void SetNeededController(AbstractController controller, CommonController commonController)
	{
		this.commonController = commonController;
		titleBar.SetNeededController(controller, commonController);
		commonController.ResetFieldOfView4OperateView();
	}
	
	/// <summary>
	/// The score, the bars and the lock state all read the same car from CarInfoModel.GetSelected.
	/// ShowCarLocked runs last and sets the buttons from that car's lock state.
	/// </summary>
	public void UpdateCarInfo() 
	{
		CarInfo carInfoSelected = CarInfoModel.GetSelected();
		carShowWidget.ShowCar(carInfoSelected);
		imgLogo.spriteName = carInfoSelected.ImgLogo;
		imgType.spriteName = carInfoSelected.ImgPropertyType;
		
		// The line effect is created once; the IsInvoking check stops refreshes during the 0.5 s
		// delay from scheduling it twice.
		if (null == effectLine && !IsInvoking("ShowEffectLineInvoke"))
		{
			Invoke("ShowEffectLineInvoke", 0.5f);
		}
		
		labelCarName.text = i18n.GetString(carInfoSelected.NameId);
		UpdatePerformanceScore(carInfoSelected);
		// The crash bar's segment count comes from the car, so its layout is rebuilt on each
		// refresh.
		progressCrash.ResetLayout(carInfoSelected.CrashLevelCount, CarView.PROGRESS_SPACE, CarView.PROGRESS_WIDTH, 
			CarInfo.CRASH_SHOW_ARRAY, GameData.VAL_FULL_CRASH);
		
		UpdateCarPerformance(carInfoSelected);
		
		panClassTab.SelectTab(GameSettings.IndexCarClass, GameSettings.IndexCarItem);
		
		//车辆锁定状态处理
		ShowCarLocked(carInfoSelected);
		if (IsPaintView)
		{
			CarPaintController.GetInstance().Init();
		}
	}
	
	protected void ShowEffectLineInvoke()
	{
		effectLine = ParticleConstant.ShowEffectLine(panProperty, panProperty.transform, imgLine);
	}
	
	/// <summary>
	/// Parameterless overload handed to the upgrade controller; both calls fall back to the current
	/// selection.
	/// </summary>
	public void UpdateCarPerformance()
	{
		UpdatePerformanceScore(null);
		UpdateCarPerformance(null);
	}
	
	public void UpdateCarPerformance(CarInfo info)
	{
		if (null == info)
		{
			info = CarInfoModel.GetSelected();
		}
		
		// Bar length is the car's ceiling divided by the global full value, times PROGRESS_WIDTH,
		// cast to int. The fill is then set to the car's current value.
		progressMaxspeed.ResetLength(info.MaxSpeedFull, 
			(int)(info.MaxSpeedFull / GameData.VAL_FULL_MAX_SPEED * CarView.PROGRESS_WIDTH));
		progressMaxspeed.SetValue(info.MaxSpeed);
		
		progressAccele.ResetLength(info.AcceleFull, 
			(int)(info.AcceleFull / GameData.VAL_FULL_ACCELE * CarView.PROGRESS_WIDTH));
		// Acceleration is shown with one decimal.
		progressAccele.SetValue(info.Accele, "{0:F1}");

		progressControl.ResetLength(info.ControlFull, 
			(int)(info.ControlFull / GameData.VAL_FULL_CONTROL * CarView.PROGRESS_WIDTH));
		progressControl.SetValue(info.Control);
		
		progressCrash.SetValue(info.CrashLevel);
	}
	
	public void UpdatePerformanceScore(CarInfo carInfo)
	{
		if (null==carInfo)
		{
			carInfo = CarInfoModel.GetSelected();
		}
		
		int performanceScore = carInfo.PerformanceScore;
		labelPerformanceScore.text = string.Format(i18n.GetString(279/*性能评分 {0}/{1}*/), 
			carInfo.PerformanceScore, carInfo.PerformanceScoreFull);
		
		// The score is wrapped in an NGUI colour tag closed by [-]: with a recommendation of 500,
		// a score of 520 shows green and 480 shows red.
		labelCarCurrent.text = i18n.GetString(280/*选中赛车*/) + i18n.GetString(carInfo.NameId) 
			+ i18n.GetString(564) 
			+ ((performanceScore>=performanceScoreRecommend)?"[00cc00]":"[ff0000]")
			+ performanceScore + "[-]" + i18n.GetString(565/*分以上*/);
	}
	
	public void UpdateCarPaint(PaintInfo info)
	{
		carShowWidget.UpdateCarPaint(info);
	}

	public void ShowCarLocked(CarInfo info)
	{
		// Buttons are reset to the owned state first, so disabled buttons from a previously shown
		// locked car do not carry over.
		btnChangePaint.Enabled();
		btnUpgrade.Enabled();
		btnMain.Show();
		
		if (false == info.Locked)
		{
			btnBuyCar.Hide();
			btnLockCar.Hide();
			btnChangePaint.Enabled();
			btnUpgrade.Enabled();
			
			// When the test car has become owned, a still-pending test chance is restored and the
			// test button rebuilt.
			if (GameSettings.TestCarId == info.Id)
			{
				if (GameSettings.HasTestChance == 1)
				{
					GameSettings.RecoverTestChance();
				}
				InitTestDrive(null);
			}
			
			// With no locked cars left there is nothing to test drive.
			if (CarInfoModel.GetLockedCarList().Count<=0)
			{
				btnTestDirve.Hide();
			}
			
			if (null!=giftCarInfo && giftCarInfo.Id == info.Id)
			{
				btnSuperGift.Hide();
			}
			
			// For an owned car, normal, resultFail and battle entries make the main button
			// continue, while garage entry hides it.
			if(entryCurrent == (int)EntryEnum.normal || entryCurrent == (int)EntryEnum.resultFail
				|| entryCurrent == (int)EntryEnum.battle) {
				btnMain.SetLabel(i18n.GetString(292));
				btnMain.SetDelegate(delContinue);
			} else if(entryCurrent == (int)EntryEnum.garage) {
				btnMain.Hide();
			}
		}
		else
		{
			// For a locked car the main button becomes a second buy button, and paint and upgrade
			// are disabled.
			btnBuyCar.Show();
			btnLockCar.Show();
			btnBuyCar.ShowCurrencyContent(info.BuyId);
			btnMain.SetLabel(i18n.GetString(291));
			btnMain.SetDelegate(delBuyCar);
			btnChangePaint.Disabled();
			btnUpgrade.Disabled();
			
			// Test entry lets a locked car be painted and continued with, and hides every purchase
			// offer.
			if(entryCurrent == (int)EntryEnum.test) {
				btnBuyCar.Hide();
				btnLockCar.Hide();
				btnChangePaint.Enabled();
				btnMain.SetLabel(i18n.GetString(292));
				btnMain.SetDelegate(delContinue);
				btnTestDirve.Hide();
				btnSuperGift.Hide();
			}
		}
	}	
	
	public void ShowEffectUpgradePerformance()
	{
		// Effects from an earlier upgrade are destroyed, so repeated upgrades do not stack them.
		if (null != effectUpgradePerformance01)
		{
			GameObject.Destroy(effectUpgradePerformance01);
		}
		if (null != effectUpgradePerformance02)
		{
			GameObject.Destroy(effectUpgradePerformance02);
		}
		// The effects and sound follow 0.3 s later.
		Invoke("ShowEffectUpgradePerformanceInvoke", 0.3f);
		
	}
	
	protected void ShowEffectUpgradePerformanceInvoke()
	{
		effectUpgradePerformance01 =ParticleConstant.ShowEffectUpgradePerformance01(panSymbol, labelPerformanceScore.transform, labelPerformanceScore);
		effectUpgradePerformance02 =ParticleConstant.ShowEffectUpgradePerformance02(panSymbol, labelPerformanceScore.transform, labelPerformanceScore);

		// The sound plays only when the sound setting is on.
		if( GameSettings.SoundSwitch == (int)GameData.ToggleValueEnum.on) {					
			soundUpgrade.Play();
		}	
	}	
	
	#region 车辆装备代码
	public bool IsEquipView
	{
		set
		{
			isEquipView = value;
		}
		
		get
		{
			return isEquipView;
		}
	}
	
	/// <summary>
	/// Slides the main panel 1000 units left and the title bar out, and hides the car model;
	/// Hide4Equip reverses each step.
	/// </summary>
	public void Show4Equip()
	{
		carShowWidget.Hide();
		titleBar.GetComponent<SwitchWidget>().Out();
		panMain.GetComponent<SwitchWidget>().Pos = new Vector3(-1000, 0, 0);
		isEquipView = true;
	}
	
	public void Hide4Equip()
	{
		carShowWidget.Show();
		titleBar.GetComponent<SwitchWidget>().In();
		
		panMain.GetComponent<SwitchWidget>().Pos = new Vector3(0, 0, 0);
		isEquipView = false;
		
	}
	
	public void Show4Battle()
	{
		titleBar.GetComponent<SwitchWidget>().Out();
		// Needs ObjCarEquip to hold an object with a CarEquipView; that view handles its own
		// battle layout.
		ObjCarEquip.GetComponent<CarEquipView>().Show4Battle();
	}
	
	public void Hide4Battle()
	{
		titleBar.GetComponent<SwitchWidget>().In();
		ObjCarEquip.GetComponent<CarEquipView>().Hide4Battle();
	}
	#endregion
	
	#region 车辆换漆代码
	public bool IsPaintView
	{
		set
		{
			isPaintView = value;
		}
		
		get
		{
			return isPaintView;
		}
	}
	
	public void Show4Paint()
	{
		// Shows the car in its large view, pushes the main panel left, and pushes the lock and
		// switch panels right.
		commonController.carShowWidget.carShow.ShowMaxView();
		panMain.GetComponent<SwitchWidget>().Pos = new Vector3(-1000, 0, 0);
		panLock.GetComponent<SwitchWidget>().Pos = new Vector3(1000, 0, 0);
		panSwitch.GetComponent<SwitchWidget>().Pos = new Vector3(1000, 0, 0);
		
		titleBar.GetComponent<SwitchWidget>().Out();
		// The back button's y is moved by the negative of the title bar's vertical slide offset;
		// Hide4Paint puts it back at its PosIn.
		titleBar.btnBack.GetComponent<SwitchWidget>().Pos = new Vector3(titleBar.btnBack.transform.localPosition.x, 
			titleBar.btnBack.transform.localPosition.y - titleBar.GetComponent<SwitchWidget>().PosOffset.y, 
			titleBar.btnBack.transform.localPosition.z);
		
		isPaintView = true;
	}
	
	public void Hide4Paint()
	{
		commonController.carShowWidget.carShow.ShowMiddleView();
		
		panMain.GetComponent<SwitchWidget>().Pos = new Vector3(0, 0, 0);
		panLock.GetComponent<SwitchWidget>().Pos = new Vector3(0, 0, 0);
		panSwitch.GetComponent<SwitchWidget>().Pos = new Vector3(0, 0, 0);

		titleBar.GetComponent<SwitchWidget>().In();
		titleBar.btnBack.GetComponent<SwitchWidget>().Pos = titleBar.btnBack.GetComponent<SwitchWidget>().PosIn;
		
		isPaintView = false;
	}	
	#endregion
	
	#region 车辆升级代码
	public bool IsUpgradeView
	{
		set
		{
			isUpgradeView = value;
		}
		
		get
		{
			return isUpgradeView;
		}
	}

	public bool Show4Upgrade(bool hasAnimation)
	{
		// Panels move only when the car widget accepts the switch; the return value tells
		// UpgradeImmediately whether to open the upgrade controller.
		if (carShowWidget.ViewUpgrade(hasAnimation))
		{
			panMain.GetComponent<SwitchWidget>().Pos = new Vector3(-1000, 0, 0);
			panSymbol.GetComponent<SwitchWidget>().Pos = new Vector3(1000, 0, 0);
			
			titleBar.GetComponent<SwitchWidget>().Out();
			
			Vector3 ratio = new Vector3(1, 1, 1);
			if (labelPerformanceScore.GetComponent<AbstractWidget>().needAdapt)
			{
				ratio = new Vector3(Constant.ratioWidth, Constant.ratioHeight, 1);
			}
			// The score label moves to a fixed spot, scaled when its widget adapts to the screen;
			// a ratio of 1.5 by 1.2 gives (-199.5, 213.6).
			labelPerformanceScore.transform.localPosition = Vector3.Scale(new Vector3(-133, 178, 0), ratio);
			
			isUpgradeView = true;
			return true;
		}
		return false;
	}
	
	public bool Hide4Upgrade()
	{
		if (carShowWidget.ViewNormal())
		{
			panMain.GetComponent<SwitchWidget>().Pos = new Vector3(0, 0, 0);
			panSymbol.GetComponent<SwitchWidget>().Pos = new Vector3(0, 0, 0);
					
			titleBar.GetComponent<SwitchWidget>().In();
			
			Vector3 ratio = new Vector3(1, 1, 1);
			if (labelPerformanceScore.GetComponent<AbstractWidget>().needAdapt)
			{
				ratio = new Vector3(Constant.ratioWidth, Constant.ratioHeight, 1);
			}
			labelPerformanceScore.transform.localPosition = Vector3.Scale(new Vector3(-333, 147, 0), ratio);
			// The effect line is repositioned after a 0.5 s delay.
			Invoke("ResetEffectLine", 0.5f);
			isUpgradeView = false;
			return true;
		}
		return false;
	}
	
	protected void ResetEffectLine()
	{
		ParticleConstant.ResetEffectLine(panProperty, effectLine);
	}
	#endregion
	
	public void DisableView()
	{
		commonController.DisableView();
	}
	
	public void EnableView()
	{
		commonController.EnableView();
	}
	
	public void MoveIn()
	{
		// Slides in every widget listed in switchArray; MoveOut does the reverse.
		foreach (SwitchWidget aSwitchWidget in switchArray)
		{
			aSwitchWidget.In();
		}
	}
	
	public void MoveOut()
	{
		foreach (SwitchWidget aSwitchWidget in switchArray)
		{
			aSwitchWidget.Out();
		}
	}	
	#endregion
	
	#region getter setter
	public GameObject ObjCarUpgrade
	{
		get
		{
			return objCarUpgrade;
		}
		
		set
		{
			objCarUpgrade = value;
		}
	}
	
	public GameObject ObjCarEquip
	{
		get
		{
			return objCarEquip;
		}
		
		set
		{
			objCarEquip = value;
		}
	}
	
	public bool IsGarageEntry
	{
		get
		{
			// Compares the entry value captured in Awake, not the static one, which Awake has
			// already reset.
			return entryCurrent == (int)EntryEnum.garage;
		}
	}
	
	public bool IsResultFailEntry
	{
		get
		{
			return entryCurrent == (int)EntryEnum.resultFail;
		}
	}
	#endregion
}
