/*
 * Runs each purchase through one static state machine. Buy stores the request and may ask for
 * confirmation; BuyConfirm then charges coins or diamonds directly or hands real-money items to
 * Payment. BuyConfirmResult grants the goods through GetItem or, on a shortfall, offers a top-up
 * pack. A top-up is itself a nested Buy marked by a non-empty args array, whose success callback
 * BuyLackCurrencySuccess rechecks the balance and retries the parked item. Three groups of static
 * fields carry this (the current request, the Bak item waiting on a top-up, and the Original item
 * of the outermost call), so a second flow started midway overwrites the first one's fields.
 */
using System.IO;
using fastJSON;
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;

/**
 * 购买
 */
public class BuyInfoModel
{

    private const int PAYLACK_SHOW_DELAY_TIME = 2; //表示累计到2次金额不足继续支付时显示二次确认框
    private const bool PAYLACK_SHOW_CONFIRM = true;      //显示金额不足继续支付确认框
    private const bool PAYLACK_SHOW_CONFIRM_AGAIN = true;  //对于累计到PAYLACK_SHOW_DELAY_TIME次金额不足继续支付时，是否显示二次确认框

    /// <summary>
    /// The pack chosen to cover a shortfall in BuyConfirmResult; BuyLackCurrencyConfirm buys it and
    /// BuyLackCurrencySuccess reads its item type for the retry message.
    /// </summary>
    private static ShopInfo shopInfo = null;

    /// <summary>
    /// The request being processed now; every Buy overwrites these, including nested top-up buys.
    /// </summary>
    private static BuyInfo buyInfo;
    private static string itemName;
    private static AbstractController parentController;
    private static Constant.VoidStringDelegate delAfterSuccess;
    private static UIEventListener.VoidDelegate delAfterFail;

    /// <summary>
    /// The item parked while a top-up runs, filled by BuyLackCurrencyConfirm and replayed by
    /// BuyItemEnough.
    /// </summary>
    private static BuyInfo buyInfoBak;
    private static string itemNameBak;
    private static AbstractController parentControllerBak;
    private static Constant.VoidStringDelegate delAfterSuccessBak;
    private static UIEventListener.VoidDelegate delAfterFailBak;

    /// <summary>
    /// Counts BuyItemEnough retries since the last outermost Buy; BuyConfirmResult uses a non-zero
    /// value to tell a retried purchase from a first attempt.
    /// </summary>
    private static int enoughTime = 0;
    /// <summary>
    /// Set once a top-up still left too little currency, so later shortfalls in the real-money-pack
    /// and diamond branches skip their confirmation dialog.
    /// </summary>
    private static bool lackAgain = false;

    /// <summary>
    /// The item of the outermost Buy call, kept across nested top-ups for the retry prompt and for
    /// Payment.Pay.
    /// </summary>
    private static BuyInfo buyInfoOriginal;
    private static string itemNameOriginal;
    private static AbstractController parentControllerOriginal;
    private static Constant.VoidStringDelegate delAfterSuccessOriginal;
    private static UIEventListener.VoidDelegate delAfterFailOriginal;

    private static int indexStore;
    /// <summary>
    /// True for an outermost Buy and false for a nested top-up; passed on to Payment.Pay.
    /// </summary>
    private static bool isBuyDirectly = true;

    /**
	 * 获得购买对象
	 */
	public static BuyInfo GetInfo(int buyId)
	{
		// A negative id yields null, which Buy treats as a free success; ids from 0 up go straight
		// to BuyInfoData.datas.
		if (buyId < 0) {
			return null;
		}

		BuyInfo info = BuyInfoData.datas [buyId];

		return info;
	}
	
	/**
	 * 购买
	 */
	public static void Buy(int buyId, string itemName, AbstractController parent, Constant.VoidStringDelegate delAfterSuccess, UIEventListener.VoidDelegate delAfterFail = null, params System.Object[] args)
	{
		BuyInfo info = GetInfo (buyId);
		
		Buy (info, itemName, parent, delAfterSuccess, delAfterFail, args);
	}
	
	/**
	 * 购买
	 */
	public static void Buy(BuyInfo info, string itemNameNew, AbstractController parent, Constant.VoidStringDelegate delAfterSuccessNew, UIEventListener.VoidDelegate delAfterFailNew, params System.Object[] args)
	{
        buyInfo = info;
        itemName = itemNameNew;
        parentController = parent;
        delAfterSuccess = delAfterSuccessNew;
        delAfterFail = delAfterFailNew;

		// An empty args array marks a call from outside the flow, so counters reset and the
		// request is snapshotted as the Original; internal retries pass an InnerBuy argument to
		// keep that snapshot.
		if (args.Length <= 0) {
			isBuyDirectly = true;
			enoughTime = 0;
			lackAgain = false;
			buyInfoOriginal = buyInfo;
			itemNameOriginal = itemName;
			parentControllerOriginal = parentController;
			delAfterSuccessOriginal = delAfterSuccess;
			delAfterFailOriginal = delAfterFail;
		} else {
			isBuyDirectly = false;
		}

		if (info != null) {
			if (info.TypeCurrency.Equals (GameData.CurrencyTypeEnum.RMB.ToString ())) {
				UMengConstant.OnEvent ("Pay", "Goods_" + Utils.FormatDoubleDigit(PaymentSettings.GetPayPointFromBuyID(info.Id)) + "_Start_" + Payment.PayWayFormat);
			}

			// A non-negative DescId asks the player to confirm with that text formatted with the
			// item name, except real-money items skip the dialog when Payment says none is needed.
			// A negative DescId charges at once.
			if (info.DescId >= 0) {
				if (info.TypeCurrency.Equals (GameData.CurrencyTypeEnum.RMB.ToString ()) && !Payment.NeedShowConfirmDialog ()) {
					pay();
					return;
				}
				ComponentConstant.CreateDialog (SceneConstant.CommonController,
											parent, 
											string.Format (i18n.GetString (info.DescId), itemName),
											BuyInfoModel.BuyConfirm, 
											BuyInfoModel.BuyCancel).AppendBuyInfo (info);
			} else {
				BuyConfirm (null);
			}
		} else {
			// A null info grants nothing and reports success with a null message.
			if (delAfterSuccess != null) {
				delAfterSuccess.Invoke(null);
			}	
		}
	}
	
	/**
	 * 确认购买
	 */
	protected static void BuyConfirm(GameObject button) {
		bool isPaySuccess = false;
		int payCode = -1000;
		// Currency is cast to int, so a fractional price is truncated before charging.
		int cost = (int)buyInfo.Currency;

		// A failed deduction sets -100 for coins or -101 for diamonds so BuyConfirmResult knows
		// which shortfall to handle. A currency type outside COI, DIA and RMB leaves -1000 and
		// reaches the generic error alert.
		if (buyInfo.TypeCurrency.Equals (GameData.CurrencyTypeEnum.COI.ToString ())) {
			isPaySuccess = GameSettings.SubCountCoin (cost);
			if (!isPaySuccess) {
				payCode = -100;
			} else {
				UMengConstant.Buy(buyInfo.Name, 1, cost);
			}
		} else if (buyInfo.TypeCurrency.Equals (GameData.CurrencyTypeEnum.DIA.ToString ())) {
			isPaySuccess = GameSettings.SubCountDiamond (cost);
			if (!isPaySuccess) {
				payCode = -101;
			} else {
				// Diamond spend is reported scaled by 1000, the same diamond-to-coin ratio
				// ExchangeCurrency uses.
				UMengConstant.Buy(buyInfo.Name, 1, cost * 1000);
			}
		} else if (buyInfo.TypeCurrency.Equals (GameData.CurrencyTypeEnum.RMB.ToString ())) {
			// Real-money payment returns here at once; Payment later reports through
			// BuyConfirmResult.
			pay ();
			return;
		}

		BuyConfirmResult (isPaySuccess, payCode);
	}

	public static void BuyConfirmResult(bool isPaySuccess, int payCode)
	{
		if (isPaySuccess) {
			string getItemString = GetItem (buyInfo.TypeItem, buyInfo.Item);
			// On a success after at least one BuyItemEnough retry, a completed purchase that is
			// not the Original item was another top-up. The Original is then parked again and the
			// balance rechecked instead of calling this purchase's own callback.
			if (enoughTime >= 1 && buyInfoOriginal != null) {  //依次进行了充值和购买两次操作
				if (buyInfoOriginal.Id != buyInfo.Id) {
					buyInfoBak = buyInfoOriginal;
					itemNameBak = itemNameOriginal;
					parentControllerBak = parentControllerOriginal;
					delAfterSuccessBak = delAfterSuccessOriginal;
					delAfterFailBak = delAfterFailOriginal;
					BuyLackCurrencySuccess(null);
				} else {
					if (delAfterSuccess != null) {
						delAfterSuccess.Invoke (getItemString);
					}
				}
			} else {
				if (delAfterSuccess != null) {
					delAfterSuccess.Invoke (getItemString);
				}
			}
		} else {
			CommonController parent = SceneConstant.CommonController;
			// While a guide view is on screen, failures are dropped with no dialog and no fail
			// callback.
			if (!GameObject.FindGameObjectWithTag ("ViewGuide")) {

				if (payCode == -100) {	//币不足
					UMengConstant.OnEvent ("Lack", string.Format ("{0}", buyInfo.Name));
					// Example: a 5000-coin item with 3200 coins owned gives a shortfall of 1800,
					// which picks a suited exchange pack.
					int cost = (int)buyInfo.Currency - GameSettings.CountCoin;
					shopInfo = ShopInfoModel.GetSuitedShopInfo (ShopInfo.TypeEnum.exchange.ToString (), cost);

					if (shopInfo.BuyInfo.TypeCurrency.Equals (GameData.CurrencyTypeEnum.DIA.ToString ())) {
						int count = (int)shopInfo.BuyInfo.Currency;
						// When the pack's diamond price exceeds the diamonds owned, count becomes
						// the size of a diamond pack suited to that price. This only changes the
						// number shown in the dialog; shopInfo stays the exchange pack.
						if (count > GameSettings.CountDiamond) {	//钻石不足
							count = ShopInfoModel.GetSuitedShopInfo (ShopInfo.TypeEnum.diamond.ToString (), count).BuyInfo.ItemCount;
						}
						// The item that fell short becomes the Original so the later retry prompt
						// names it.
						buyInfoOriginal = buyInfo;
						itemNameOriginal = itemName;
						parentControllerOriginal = parentController;
						delAfterSuccessOriginal = delAfterSuccess;
						delAfterFailOriginal = delAfterFail;

						ComponentConstant.CreateDialogLoading (SceneConstant.CommonController, null,
													parentController, 
													string.Format (i18n.GetString (537), count, i18n.GetString(shopInfo.NameId)), 
													false, 2, 
													new UIEventListener.VoidDelegate (BuyLackCurrencyConfirm));
					} else if (shopInfo.BuyInfo.TypeCurrency.Equals (GameData.CurrencyTypeEnum.RMB.ToString ())) {
						// The first shortfall asks first; after a top-up that still left too
						// little, lackAgain goes straight to buying the pack.
						if (lackAgain == false) {
							ComponentConstant.CreateDialogLoading (SceneConstant.CommonController, null,
							                                     parentController, 
																string.Format (i18n.GetString (539), i18n.GetString(5), shopInfo.BuyInfo.ItemCount, i18n.GetString(5)), 
							                                     false, 2, 
																new UIEventListener.VoidDelegate (BuyLackCurrencyConfirm));
						} else {
							BuyLackCurrencyConfirm(null);
						}
					}
				} else if (payCode == -101) {	//钻石不足
					UMengConstant.OnEvent ("Lack", string.Format ("{0}", buyInfo.Name));
					int count = (int)buyInfo.Currency - GameSettings.CountDiamond;
					shopInfo = ShopInfoModel.GetSuitedShopInfo (ShopInfo.TypeEnum.diamond.ToString (), count);
					if (lackAgain == false) {
						ComponentConstant.CreateDialogLoading (SceneConstant.CommonController, null,
						                                     parentController, 
															 string.Format (i18n.GetString (539), i18n.GetString(6), shopInfo.BuyInfo.ItemCount, i18n.GetString(6)), 
						                                     false, 2, 
															 new UIEventListener.VoidDelegate (BuyLackCurrencyConfirm));
					} else {
						BuyLackCurrencyConfirm(null);
					}
				} else if (payCode == 10) {	/*取消购买 */
					// Code 10 ends the flow through the fail callback without an alert.
					BuyCancel (null);
				} else {
                    // Any other code, including -1000 from an unknown currency type, shows an
                    // error alert whose two buttons both call BuyCancel.
                    ComponentConstant.CreateAlert(parent,
						  							parentController,
													i18n.GetString(561),
													new UIEventListener.VoidDelegate(BuyCancel),
													new UIEventListener.VoidDelegate(BuyCancel));
				}
			}
		}
	}
	
	/**
	 * 取消购买
	 */
	protected static void BuyCancel(GameObject button) {
		// Calls whichever fail callback the current request holds; during a top-up that is the one
		// copied from the parked item.
		if (delAfterFail != null) {
			delAfterFail.Invoke(null);
		}
	}

	private static void pay() 
	{
		// Loading dialogs already open are destroyed first so only one shows while payment runs.
		if (Payment.NeedShowPayLoading ()) {
			GameObject[] loadings = GameObject.FindGameObjectsWithTag("DialogLoading");
			foreach (GameObject loading in loadings) {
				GameObject.DestroyImmediate(loading);
			}
			ComponentConstant.CreateDialogLoading (SceneConstant.CommonController, null, 
												parentController, 
												i18n.GetString(559), 
												false, 0, null);
		}

		// Unless an object tagged ObjPay exists, the ObjPay prefab is instantiated.
		if (!GameObject.FindGameObjectWithTag ("ObjPay")) {
			((GameObject)UnityEngine.Object.Instantiate(Resources.Load ("Prefab/Component/ObjPay"))).name = "ObjPay";
		}
		// Payment gets the outermost item and the id of the item being paid now, which differ
		// during a top-up.
		Payment.Pay (isBuyDirectly, buyInfoOriginal, buyInfo.Id, BuyInfoModel.BuyConfirmResult); 
	}

	protected static void OpenStore(GameObject button){
		// An open store view just switches to indexStore; otherwise a new store is created on that
		// tab.
		GameObject go = GameObject.FindGameObjectWithTag ("ViewStore");
		if (null == go) {
			StoreController.Create (parentController, indexStore, SceneConstant.CommonController);
		} else {
			go.GetComponent<StoreView> ().SetSelected (indexStore);
		}
	}

	protected static void BuyLackCurrencyConfirm(GameObject button) {
		UMengConstant.OnEvent ("Lack", string.Format ("{0}_OK", buyInfo.Name));
		// The item that fell short is parked in the Bak fields before the pack purchase overwrites
		// the current request.
		buyInfoBak = buyInfo;
		itemNameBak = itemName;
		parentControllerBak = parentController;
		delAfterSuccessBak = delAfterSuccess;
		delAfterFailBak = delAfterFail;
		// The pack is bought as a nested Buy whose success goes to BuyLackCurrencySuccess, while
		// failure keeps the item's fail callback.
		Buy (shopInfo.BuyInfo, i18n.GetString(shopInfo.NameId), parentController, new Constant.VoidStringDelegate (BuyLackCurrencySuccess), delAfterFail,
		     new System.Object[]{ "InnerBuy" });
	}
	
	protected static void BuyLackCurrencySuccess(string msg) {
		// The parked item's price is checked against the balance left after the top-up.
		int cost = (int)buyInfoBak.Currency;
		bool enough = false;
		string typeText = string.Empty;
		int lack = 0;
		ShopInfo shopNext = null;
		if (buyInfoBak.TypeCurrency.Equals (GameData.CurrencyTypeEnum.COI.ToString ())) {
			enough = GameSettings.CountCoin >= cost;
			typeText = i18n.GetString(5);
			lack = cost - GameSettings.CountCoin;
			shopNext = ShopInfoModel.GetSuitedShopInfo(ShopInfo.TypeEnum.exchange.ToString (), lack);
		} else if (buyInfoBak.TypeCurrency.Equals (GameData.CurrencyTypeEnum.DIA.ToString ())) {
			enough = GameSettings.CountDiamond >= cost;
			typeText = i18n.GetString(6);
			lack = cost - GameSettings.CountDiamond;
			shopNext = ShopInfoModel.GetSuitedShopInfo(ShopInfo.TypeEnum.diamond.ToString (), lack);
		}
		// Enough balance clears lackAgain and retries the parked item, at once or after a confirm
		// dialog depending on Payment.AutoPayAfterCharge.
		if (enough) {
			lackAgain = false;
			if (Payment.AutoPayAfterCharge ()) {
				BuyItemEnough(null);
			} else {
				ComponentConstant.CreateDialog (SceneConstant.CommonController, parentController, 
												string.Format (i18n.GetString(541), typeText, itemNameBak), 
												new UIEventListener.VoidDelegate(BuyItemEnough), 
												new UIEventListener.VoidDelegate(BuyCancel));
			}
		} else {
			// Still short: the alert states the pack just bought, the remaining lack and the
			// Original item, and confirming retries that item, which falls short again and offers
			// the next pack. If the pack's item type is neither coin nor diamond, no alert
			// appears.
			lackAgain = true;
			string nameCurr = string.Empty;
			if (shopInfo.BuyInfo.TypeItem.Equals(GameData.ItemTypeEnum.coin.ToString ())) {
				nameCurr = i18n.GetString(5);
			} else if (shopInfo.BuyInfo.TypeItem.Equals(GameData.ItemTypeEnum.diamond.ToString ())) {
				nameCurr = i18n.GetString(6);
			}
			if (!string.IsNullOrEmpty(nameCurr)) {
				ComponentConstant.CreateAlert (SceneConstant.CommonController, parentController,
				                                    string.Format (i18n.GetString(542), shopInfo.BuyInfo.ItemCount, nameCurr, lack, nameCurr, itemNameOriginal),
				                                    new UIEventListener.VoidDelegate (BuyInfoModel.ContinueBuyItemConfirm),
				                                    new UIEventListener.VoidDelegate (BuyInfoModel.ContinueBuyItemCancel));
			}
		}
	}
	
	protected static void BuyLackCurrencyCancel(GameObject button) {
		UMengConstant.OnEvent ("Lack", string.Format ("{0}_Cancel", buyInfo.Name));
		BuyCancel(button);
	}
	
	protected static void BuyItemEnough(GameObject button) {
        // Counting the retry lets BuyConfirmResult recognise the purchases that follow as part of
        // a top-up flow.
        enoughTime++;
		Buy (buyInfoBak, itemNameBak, parentControllerBak, delAfterSuccessBak, delAfterFailBak,
		     new System.Object[]{ "InnerBuy" });
	}
	
	protected static void ContinueBuyItemConfirm(GameObject button) {
		// Retries the Original item with its own callbacks, but under the current parent
		// controller.
		Buy (buyInfoOriginal, itemNameOriginal, parentController, delAfterSuccessOriginal, delAfterFailOriginal, 
		     new System.Object[]{ "InnerBuy" });
	}
	
	protected static void ContinueBuyItemCancel(GameObject button) {
		if (delAfterFailOriginal != null) {
			delAfterFailOriginal.Invoke(null);
		}
	}

	/**
	 * 货币之间的转换
	 */
	public static float ExchangeCurrency(string currencyType, float currencyCount, int destType) {
		// rmb holds the amount on the coin scale: 1 per coin, 1000 per diamond, 10000 per
		// real-money unit. destType 2 returns coins, 1 diamonds, 0 real-money units, and anything
		// else 0; for example DIA 3 to type 2 gives 3000, and RMB 6 to type 1 gives 60.
		int rmb = 0;
		if (currencyType.Equals(GameData.CurrencyTypeEnum.COI.ToString())) {
			rmb = (int)currencyCount;
		} else if (currencyType.Equals(GameData.CurrencyTypeEnum.DIA.ToString())) {
			// The cast applies before multiplying, so 2.5 diamonds count as 2000.
			rmb = (int)currencyCount * 1000;
		} else if (currencyType.Equals(GameData.CurrencyTypeEnum.RMB.ToString())) {
			rmb = (int)(currencyCount * 1000 * 10);
		}
		switch (destType) {
		case 2:
			return (float)rmb;
		case 1:
			return (float)rmb / 1000;
		case 0:
			return (float)rmb / 1000 / 10;
		default :
			break;
		}
		return 0;
	}
	
	/**
	 * 获得物品
	 */
	public static string GetItem(string itemType, int count) {
		// Grants count units of itemType through GameSettings and returns the text shown to the
		// player; for car, chapter and gift, count is an id rather than an amount.
		string itemText = string.Empty;
		int itemCount = count;
		string itemLines = string.Empty;
		if (itemType.Equals (GameData.ItemTypeEnum.coin.ToString ())) {
			GameSettings.AddCountCoin (count);
			itemText = i18n.GetString (5);
		} else if (itemType.Equals (GameData.ItemTypeEnum.diamond.ToString ())) {
			GameSettings.AddCountDiamond (count);
			itemText = i18n.GetString (6);
		} else if (itemType.Equals (GameData.ItemTypeEnum.gas.ToString ())) {
			GameSettings.AddCountGas (count);
			itemText = i18n.GetString (7);
		} else if (itemType.Equals (GameData.ItemTypeEnum.n2o.ToString ())) {
			GameSettings.AddCountN2O (count);
			itemText = i18n.GetString (8);
		} else if (itemType.Equals (GameData.ItemTypeEnum.dash.ToString ())) {
			GameSettings.AddCountDash (count);
			itemText = i18n.GetString (9);
		} else if (itemType.Equals (GameData.ItemTypeEnum.magnet.ToString ())) {
			GameSettings.AddCountMagnet (count);
			itemText = i18n.GetString (10);
		}  else if (itemType.Equals (GameData.ItemTypeEnum.car.ToString ())) {
			CarView cv = null;
			GameObject uiRoot = GameObject.FindGameObjectWithTag ("UIRoot");
			if (null != uiRoot) {
				cv = uiRoot.GetComponent<CarView>();
			}
			// Every car with this item id is unlocked and gets its own line; if the selected car
			// is among them, the CarView on UIRoot redraws it.
			List<CarInfo> toUnlockCars = CarInfoModel.GetCarInfoListByItemId(count);
			foreach (CarInfo ci in toUnlockCars) {
				GameSettings.UnlockCar (ci);
				string carText = string.Format (i18n.GetString(562), i18n.GetString(ci.NameId), 1);
				if (string.IsNullOrEmpty(itemLines)) {
					itemLines += carText;
				} else {
					itemLines += "\n" + carText;
				}
				if (null != cv) {
					if (ci.Id == CarInfoModel.GetSelected().Id) {
						cv.ShowCarLocked (ci);
					}
				}
			}
			// With no matching car, itemLines stays empty and the fallback text shows an empty
			// label with 0.
			itemCount = toUnlockCars.Count;
		} else if (itemType.Equals(GameData.ItemTypeEnum.chapter.ToString())) {
			// count indexes ChapterInfoData.datas, and every level of that chapter is unlocked.
			LevelInfo[] levelInfos = LevelInfoModel.GetChapterArray(ChapterInfoData.datas[count].Id);
			foreach (LevelInfo levelInfo in levelInfos) {
				GameSettings.UnlockLevel(levelInfo);
			}
			itemText = i18n.GetString(195);       //Level
		} else if (itemType.Equals (GameData.ItemTypeEnum.upgrade.ToString ())) {
		} else if (itemType.Equals (GameData.ItemTypeEnum.paint.ToString ())) {
		} else if (itemType.Equals (GameData.ItemTypeEnum.gift.ToString ())) {
			GiftInfo gift = GiftInfoModel.GetGiftInfoById (count);
			// A speacilpack gift marks every gift of that type through GotGift, but only this
			// gift's items are granted, each at ten times its count.
			if (gift.Type.Equals (GiftInfo.TypeEnum.speacilpack.ToString ())) {
				List <GiftInfo> lc = GiftInfoModel.GetGiftInfoByType(gift.Type);
				foreach (GiftInfo g in lc) {
					GameSettings.GotGift (g);
				}
			} else {
				GameSettings.GotGift (gift);
			}
			foreach (GiftItemInfo item in gift.ItemList) {
				string getString = string.Empty;
				if (gift.Type.Equals (GiftInfo.TypeEnum.speacilpack.ToString ())) {
					// Each item is granted through a recursive call, and the returned lines are
					// joined with newlines.
					getString = GetItem (item.Type, item.Count * 10);
				} else {
					getString = GetItem (item.Type, item.Count);
				}
				if (string.IsNullOrEmpty (itemLines)) {
					itemLines += getString;
				} else {
					itemLines += "\n" + getString;
				}
			}
		} else if (itemType.Equals(GameData.ItemTypeEnum.level.ToString())) {
		} else if (itemType.Equals(GameData.ItemTypeEnum.treasure.ToString())) {
			
		}
		// Runs after every grant, including each recursive one, so the title bar is updated.
		TitleBarInfoWidget.UpdateDataAfterGetReward ();
		// Example: coin with count 500 returns string 562 filled with label 5 and 500; car and
		// gift grants return their joined lines instead.
		return string.IsNullOrEmpty(itemLines) ? string.Format (i18n.GetString (562),  itemText, itemCount) : itemLines;
	}




}
