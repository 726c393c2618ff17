/**
 * 结算界面-失败
 */
using UnityEngine;
using System;

public class AfterLoseController : AbstractController {
	
	private AfterLoseView afterLoseView;
    private AbstractController parentController;
    /// <summary>
    /// Nullable car id, set only after the second offer's purchase succeeds. Back reads it to
    /// change the chosen car when the screen closes. It stays null if nothing was bought.
    /// </summary>
    private int? carIdBuyed = null;

    /// <summary>
    /// Binds the view's button delegates to this controller's handlers. Init uses afterLoseView, so
    /// it depends on this having run first.
    /// </summary>
    private void Awake() {
		afterLoseView = base.GetComponent<AfterLoseView>();
		afterLoseView.delClose = Back;
		afterLoseView.delBuyItem01 = BuyItem01;
        afterLoseView.delBuyedItem01 = BuyedItem01;
        afterLoseView.delBuyItem02 = BuyItem02;
		afterLoseView.delBuyedItem02 = BuyedItem02;
		afterLoseView.delBuyItem03 = BuyItem03;
	}
		
	// Use this for initialization
	private void Start() {
	}
	
	/**
	 * 购买
	 */
	private void BuyItem01(GameObject button) {
		// Buys the selected car's remaining-upgrade offer. Only the success callback is supplied;
		// it runs buyItem01Success.
		CarInfo cIfo = CarInfoModel.GetSelected();
		BuyInfo buyIfo = cIfo.RemainUpgradeBuyInfo;
		BuyInfoModel.Buy(buyIfo, null, parentController, 
            (string msg)=>{
				buyItem01Success();
            }, 
            null);
	}
	
	private void buyItem01Success() {
        UMengConstant.OnEvent("Exchange", String.Format("Fail_Style1_{0}", 
            Utils.FormatDoubleDigit(LevelInfoModel.GetSelected().Id)));
        CarInfo cIfo = CarInfoModel.GetSelected();
        // Each stat is set to its level count minus one. With a MaxspeedLevelCount of 5, for
        // example, the call passes 4.
        GameSettings.UpgradeLevelMaxspeed(cIfo, cIfo.MaxspeedLevelCount - 1);
        GameSettings.UpgradeLevelAccele(cIfo, cIfo.AcceleLevelCount - 1);
        GameSettings.UpgradeLevelControl(cIfo, cIfo.ControlLevelCount - 1);
        GameSettings.UpgradeLevelCrash(cIfo, cIfo.CrashLevelCount - 1);
        ToastWidget.Toast(gameObject, i18n.GetString(547));
		// Tells the view the first offer is bought. BuyedItem01, bound to delBuyedItem01, only
		// shows an alert.
		afterLoseView.BuyedItem01();
	}

    private void BuyedItem01(GameObject button) {
        ComponentConstant.CreateAlert(null, parentController, 
									i18n.GetString(548), null, null);
    }

    /**
	 * 购买
	 */
	private void BuyItem02(GameObject button) {
		// Car 11 is looked up by a fixed id. Its BuyId and localized name are passed to the
		// purchase call.
		CarInfo cIfo = CarInfoModel.GetCarInfo(11);
        BuyInfoModel.Buy(cIfo.BuyId, i18n.GetString(cIfo.NameId), parentController, 
            (string msg)=>{
            buyItem02Success(msg);
            }, 
            null);
	}

	private void buyItem02Success(string msg) {
		UMengConstant.OnEvent("Exchange", String.Format("Fail_Style2_{0}", 
            Utils.FormatDoubleDigit(LevelInfoModel.GetSelected().Id)));
		ToastWidget.Toast(gameObject, msg);
		// The car is not chosen here. Back applies this id through ChooseTheCar when the screen
		// closes.
		carIdBuyed = 11;
		afterLoseView.BuyedItem02();
	}
    private void BuyedItem02(GameObject button) {
        ComponentConstant.CreateAlert(null, parentController, 
									i18n.GetString(549), null, null);
    }

    /**
	 * 购买
	 */
	private void BuyItem03(GameObject button) {
		// Shop entry 16 is bought the same way. On success it only reports the event and shows a
		// toast.
		ShopInfo shopInfo = ShopInfoModel.GetShopInfo(16);
        BuyInfoModel.Buy(shopInfo.BuyInfo, i18n.GetString(shopInfo.NameId), parentController, 
            (string msg)=>{
            buyItem03Success(msg);
            }, 
            null);
    }
	
	private void buyItem03Success(string msg) {
		UMengConstant.OnEvent("Exchange", String.Format("Fail_Style3_{0}", 
            Utils.FormatDoubleDigit(LevelInfoModel.GetSelected().Id)));
		ToastWidget.Toast(gameObject, msg);
	}
	/// <summary>
	/// Create calls this after pushing the controller onto the ResultController. It keeps that
	/// controller as the parent for purchase calls and alerts, then hands the player result to the
	/// view.
	/// </summary>
	private void Init(AbstractController parentController, ItemPlayerResultWidget itemHero) {
        this.parentController = parentController;
		ItemAssistantWidget assisData = ItemAssistantWidget.Create(gameObject, 0, ItemAssistantWidget.POS_LEFT_BOTTOM, null, false, null);
		afterLoseView.Init(itemHero);
    }

	public override void Back(GameObject button) {
		// A car bought on this screen is chosen before Remove. With no purchase, the chosen car is
		// left as it was.
		if (null != carIdBuyed) {
			CarInfoModel.ChooseTheCar((int)carIdBuyed);
		}
		Remove();
	}
	
	public static AbstractController Create(GameObject parent, ItemPlayerResultWidget itemHero)
	{
		// Instantiates the lose-result prefab and parents it under the given object. It copies
		// that object's local position, scale and rotation.
		GameObject afterLoseGo = ((GameObject)Instantiate(Resources.Load("Prefab/View/ViewResultAfterLose")));
		GameObject uiRoot = GameObject.FindGameObjectWithTag("UIRoot");

		afterLoseGo.transform.parent = parent.transform;
		afterLoseGo.transform.localPosition = parent.transform.localPosition;
		afterLoseGo.transform.localScale = parent.transform.localScale;
		afterLoseGo.transform.localEulerAngles = parent.transform.localEulerAngles;

		AbstractController con = afterLoseGo.GetComponent<AfterLoseController>();

		// The ResultController on the UIRoot-tagged object receives the new controller first. Init
		// then gets that same ResultController as the parent.
		uiRoot.GetComponent<ResultController>().PushView(con);
		afterLoseGo.GetComponent<AfterLoseController>().Init(uiRoot.GetComponent<ResultController>(), itemHero);
		
		return con;
	}
}
