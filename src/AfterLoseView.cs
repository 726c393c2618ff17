/*
 * Drives the panel shown after a lost run: it fills three purchase rows and a tip, then hands
 * itself to ResultAfterLoseGuide. The owner assigns the public delegates before Start and Init.
 * For each row, Init picks either the buy delegate with a price or the already-bought delegate
 * with a done label. BuyedItem01 and BuyedItem02 later switch rows one and two to that bought
 * state after a purchase.
 */
using UnityEngine;

public class AfterLoseView : AbstractView {
	
	public UITexture mask;
	
	public UILabel labelTitle;

	public ImageButtonWidget btnClose;
	
	public ItemAfterLoseWidget btnItem01;

	public ItemAfterLoseWidget btnItem02;

	public ItemAfterLoseWidget btnItem03;

	public UILabel labelTip;
	
	public UIEventListener.VoidDelegate delClose = null;
	
    public UIEventListener.VoidDelegate delBuyItem01 = null;

    public UIEventListener.VoidDelegate delBuyedItem01 = null;
    
	public UIEventListener.VoidDelegate delBuyItem02 = null;
	
    public UIEventListener.VoidDelegate delBuyedItem02 = null;
    
	public UIEventListener.VoidDelegate delBuyItem03 = null;
	
	// Use this for initialization
	void Awake() {
		labelTitle.text = i18n.GetString(362);
		labelTip.text = i18n.GetString(636);
	}
	
	// Use this for initialization
	void Start() {
		// SetDelegate receives the delegate held in delClose at this moment, so the owner must
		// assign delClose before Start; a later assignment is not seen here.
		btnClose.SetDelegate (delClose);
	}
	

	public void Init(ItemPlayerResultWidget itemHero) {
		CarInfo cIfo = CarInfoModel.GetSelected();
		// Row one offers the selected car's remaining upgrade at its price until IsAllFull is
		// true, and from then on shows the bought state.
		if (!cIfo.IsAllFull) {
			btnItem01.Init (delBuyItem01, i18n.GetString (363), i18n.GetString (364), (int)cIfo.RemainUpgradeBuyInfo.Currency);
		} else {
			btnItem01.Init(delBuyedItem01, i18n.GetString(363), i18n.GetString(364), i18n.GetString(365));
		}

		CarInfo cig = CarInfoModel.GetCarInfo (11);
		// Row two shows a price only while car 11 is locked; row three always shows the price of
		// shop entry 16.
		if (cig.Locked) {
			btnItem02.Init (delBuyItem02, i18n.GetString (366), i18n.GetString (367), (int)BuyInfoModel.GetInfo(cig.BuyId).Currency);
		} else {
			btnItem02.Init(delBuyedItem02, i18n.GetString(366), i18n.GetString(367), i18n.GetString(368));
		}
		
		ShopInfo si = ShopInfoModel.GetShopInfo (16);
		btnItem03.Init (delBuyItem03, i18n.GetString (369), i18n.GetString (370), (int)si.BuyInfo.Currency);
		
		LevelInfo levelInfo = itemHero.LevelInfo;
		string tip = string.Empty; 
		// Modes 1 and 0 get their tip whatever the outcome. Modes 2 to 5 get theirs only when
		// IsPassSketchy is set, and any other case falls to the failure tip. With IsPassSketchy
		// set and a mode outside 2 to 5, tip stays empty.
		if (levelInfo.ModeId == 1) {	//避障模式
			tip = i18n.GetString(734);
		} else if (levelInfo.ModeId == 0){	//生存模式
			tip = i18n.GetString(735);
		} else if (itemHero.IsPassSketchy) {
            if (levelInfo.ModeId == 2) {	//竞速模式
                tip = i18n.GetString(736);
            } else if (levelInfo.ModeId == 4) {	//吃星模式
                tip = i18n.GetString(737);
            } else if (levelInfo.ModeId == 3) {	//躲假模式
                tip = i18n.GetString(738);
            } else if (levelInfo.ModeId == 5) {	//漂移 模式
                tip = i18n.GetString(739);
            }
		} else {	//失败
			tip = i18n.GetString(740);
		}
		ResultAfterLoseGuide.Create(gameObject, mask.depth, this, tip);
	}

    public void BuyedItem01() {
        btnItem01.Init(delBuyedItem01, i18n.GetString(363), i18n.GetString(364), i18n.GetString(365));
    }

    public void BuyedItem02() {
        btnItem02.Init(delBuyedItem02, i18n.GetString(366), i18n.GetString(367), i18n.GetString(368));
    }
}
