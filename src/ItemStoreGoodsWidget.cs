/*
 * Builds and drives one store card. Create or Create4Scroll instantiates a prefab, places it in a
 * row and calls Init, which styles the card by shop type, fills its labels from ShopInfoModel
 * discount data and, for diamond and exchange entries, rewrites the title and description through
 * SetDiscountInformation. A click on the card or on its purchase button goes through BuyRequest to
 * BuyInfoModel.Buy, with BuySuccess as the success callback. BuySuccess sends analytics events,
 * refreshes corner count marks, shows a toast and updates the car equip view when one exists. A
 * static list shared by all instances holds every card that owns a count mark.
 */
using UnityEngine;

public class ItemStoreGoodsWidget : AbstractWidget
{
	/// <summary>
	/// Stored by Init and handed to BuyInfoModel.Buy on every purchase.
	/// </summary>
	private AbstractController parentController;

    private ShopInfo info;
    private BuyInfo buyInfo;
    /// <summary>
    /// Position of the card in its list; Init uses it to choose which item cards get a count mark,
    /// and BuySuccess turns it into a 1-based analytics suffix.
    /// </summary>
    private int index;

    // Component
	private ItemMarkCornerWidget markLabel;

    // View
    public UISprite imgBackground;
	public UISprite imgItemBG;
    public UISprite imgDiscount;
    public UILabel labelDiscount;
    public UISprite imgItem;
    public UILabel labelItemName;
    public UILabel labelTitle;
    public UILabel labelDesc;
    public IconButtonWidget btnPurchase;

	/// <summary>
	/// Shared by every instance: each card adds itself once when it creates its mark, so a purchase
	/// on an item card without a mark can refresh all registered counts.
	/// </summary>
	public static BetterList<ItemStoreGoodsWidget> wigetWithMarkList = new BetterList<ItemStoreGoodsWidget>();

    // Const Value
    static Color COLOR_BG_DIAMOND = new Color(1.0f, 0.0f, 0.0f, 0.6f);
    static Color COLOR_BG_EXCHANGE = new Color(0.0f, 0.4f, 1.0f, 0.6f);
    static Color COLOR_BG_CARPACK = new Color(1.0f, 0.0f, 0.0f, 0.6f);
    static Color COLOR_BG_ITEM = new Color(0.0f, 0.4f, 1.0f, 0.6f);

    static string IMG_DISCOUNT_ICON_DIAMOND = "bg_label";
    static string IMG_DISCOUNT_ICON_EXCHANGE = "bg_label2";
    static string IMG_DISCOUNT_ICON_CARPACK = "bg_label";
    static string IMG_DISCOUNT_ICON_ITEM = "bg_label2";

    static Color COLOR_DISCOUNT_LABEL_DIAMOND = new Color(179f / 255f, 55f / 255f, 0f / 255f);
    static Color COLOR_DISCOUNT_LABEL_EXCHANGE = new Color(255f / 255f, 255f / 255f, 255f / 255f);
    static Color COLOR_DISCOUNT_LABEL_CARPACK = new Color(179f/255f, 55f/255f, 0f/255f);
    static Color COLOR_DISCOUNT_LABEL_ITEM = new Color(255f / 255f, 255f / 255f, 255f / 255f);

    /// <summary>
    /// Init view
    /// </summary>
    public override void Start()
    {
        base.Start();

        // The whole card and the purchase button both start the same purchase, so a tap anywhere
        // on the card buys.
        UIEventListener.Get(gameObject).onClick = BuyRequest;
        btnPurchase.SetDelegate(BuyRequest);
    }

    public void BuyRequest(GameObject button)
    {
        // Needs Init to have run, since info and buyInfo come from it; the item name is localized
        // from NameId and passed along with the buy data.
        BuyInfoModel.Buy(buyInfo, i18n.GetString(info.NameId), parentController, BuySuccess, null);
    }

    private void BuySuccess(string msg)
    {
        // Analytics names use the card's 1-based position passed through Utils.FormatDoubleDigit,
        // so index 2 logs with the formatting of 3; gift exchanges always log position 1, and
        // diamond and item purchases send no event here.
        if (info.Type.Equals(ShopInfo.TypeEnum.exchange.ToString()))
        {
            if(buyInfo.TypeItem.Equals(GameData.ItemTypeEnum.coin.ToString()))
            {
                UMengConstant.OnEvent("Exchange", string.Format("Shop_Coin_{0}", Utils.FormatDoubleDigit(index + 1)));
            }
            else if (buyInfo.TypeItem.Equals(GameData.ItemTypeEnum.gift.ToString()))
            {
                UMengConstant.OnEvent("Exchange", string.Format("Shop_ToolGroup_{0}", Utils.FormatDoubleDigit(1)));
            }
        }
        else if (info.Type.Equals(ShopInfo.TypeEnum.carpack.ToString()))
        {
            UMengConstant.OnEvent("Exchange", string.Format("Shop_CarGroup_{0}", Utils.FormatDoubleDigit(index + 1)));
        }

		// A card that owns a mark refreshes only its own count. An item card without one, which
		// Init leaves that way for index 3 and above, refreshes every card in the shared list;
		// other types without a mark refresh nothing.
		if(null != markLabel)
		{
			UpdateMarkLabel();
		}
		else if(info.Type.Equals(ShopInfo.TypeEnum.item.ToString()))
		{
			foreach(ItemStoreGoodsWidget wiget in wigetWithMarkList)
			{
				wiget.UpdateMarkLabel();
			}
		}
        ToastWidget.Toast(GameObject.FindGameObjectWithTag("ViewStore"), msg);

        // FindGameObjectWithTag returns null when no active object carries the tag, so the equip
        // view is only refreshed while it is in the scene.
        GameObject viewCarEquip = GameObject.FindGameObjectWithTag("ViewCarEquip");
        if (null != viewCarEquip)
        {
            viewCarEquip.GetComponent<CarEquipView>().UpdateEquipInfo(null);
        }
    }

    /// <summary>
    /// Init widget use data.
    /// </summary>
    /// <param name="Info">data</param>
    public void Init(AbstractController parentController, ShopInfo shopInfo, int index)
    {
		// Must run before any purchase, because BuyRequest and BuySuccess read info, buyInfo and
		// index set here; Create and Create4Scroll call it right after instantiating.
		this.parentController = parentController;

        info = shopInfo;
        string type = shopInfo.Type;
        buyInfo = shopInfo.BuyInfo;
        this.index = index;

        if (type.Equals(ShopInfo.TypeEnum.diamond.ToString()))
        {
            imgBackground.color = COLOR_BG_DIAMOND;
            imgDiscount.spriteName = IMG_DISCOUNT_ICON_DIAMOND;
			labelDiscount.color = COLOR_DISCOUNT_LABEL_DIAMOND;
        }
        else if (type.Equals(ShopInfo.TypeEnum.exchange.ToString()))
        {
            imgBackground.color = COLOR_BG_EXCHANGE;
            imgDiscount.spriteName = IMG_DISCOUNT_ICON_EXCHANGE;
			labelDiscount.color = COLOR_DISCOUNT_LABEL_EXCHANGE;
        }
        else if (type.Equals(ShopInfo.TypeEnum.carpack.ToString()))
        {
            imgBackground.color = COLOR_BG_CARPACK;
            imgDiscount.spriteName = IMG_DISCOUNT_ICON_CARPACK;
			labelDiscount.color = COLOR_DISCOUNT_LABEL_CARPACK;
			labelItemName.gameObject.SetActive(false);
        }
        else if (type.Equals(ShopInfo.TypeEnum.item.ToString()))
        {
            // Item cards reuse the exchange styling. Only the first three (index 0 to 2) hide the
            // name and get a count mark; later ones show the name. The description is clamped to a
            // 155 by 30 box.
            imgBackground.color = COLOR_BG_EXCHANGE;
            imgDiscount.spriteName = IMG_DISCOUNT_ICON_EXCHANGE;
			labelDiscount.color = COLOR_DISCOUNT_LABEL_EXCHANGE;
			if(index < 3)
			{
				labelItemName.gameObject.SetActive(false);
				UpdateMarkLabel();
			}
			else
			{
				labelItemName.gameObject.SetActive(true);
			}
			labelDesc.overflowMethod = UILabel.Overflow.ClampContent;
			labelDesc.width = 155;
			labelDesc.height = 30;
        }

        // GetDiscount supplies [0], the discount shown on the badge, and [1], the number for the
        // description. A value of 10 or more in [0] means no discount, so the badge sprite and
        // label are removed.
        int[] discountArray = ShopInfoModel.GetDiscount(shopInfo);
        if (discountArray[0] >= 10)
        {
            // Unity's Destroy takes effect at the end of the frame, so SetDiscountInformation
            // later in this same Init can still reach these objects.
            Destroy(imgDiscount.gameObject);
            Destroy(labelDiscount.gameObject);
        }
        else
        {
            labelDiscount.text = string.Format(i18n.GetString(15), discountArray[0]);
        }

        imgItem.spriteName = shopInfo.ImgItem;
        labelItemName.text = i18n.GetString(shopInfo.NameId);

        labelTitle.text = string.Format(i18n.GetString(shopInfo.TitleId), buyInfo.Item);
        string showDescNum = discountArray[1].ToString();
        // Large numbers are shown in units of ten thousand with one decimal and the localized
        // suffix 569: 25000 gives 25000 / 10000 * 10 = 25, rounded to 25, then 2.5; 12345 gives
        // 12.345, rounded to 12, then 1.2.
        if (discountArray[1] >= 10000)
        {
            showDescNum = Mathf.RoundToInt(discountArray[1] / 10000f * 10 ) / 10f + i18n.GetString(569);
        }
        // The description format receives the shown number as {0} and the discount as {1}.
        labelDesc.text = string.Format(i18n.GetString(shopInfo.DescId), showDescNum, discountArray[0]);

        btnPurchase.ShowCurrencyContent(buyInfo);

        //if is a promotion ,change lable show
        if (type.Equals(ShopInfo.TypeEnum.diamond.ToString()))
        {
            // Runs after the generic setup above, so for diamond and exchange cards it replaces
            // the title and description just written and hides the badge.
            SetDiscountInformation(shopInfo, 10);
        }
        else if (type.Equals(ShopInfo.TypeEnum.exchange.ToString()))
        {
            SetDiscountInformation(shopInfo, 10000);
        }
    }

    /// <summary>
    /// set Discount iamge ,change disccount lable,change desc lable.
    /// </summary>
    /// <param name="shopInfo"></param>
    /// <param name="changeRate">10 is for Diamond.10000 is for coin parkage</param>
    private void SetDiscountInformation(ShopInfo shopInfo, int changeRate)
    {
        string type = shopInfo.Type;
        buyInfo = shopInfo.BuyInfo;
        // A fixed format string with one placeholder for the bonus count, not taken from i18n.
        string showDesc = "送{0}个";

        imgDiscount.cachedGameObject.SetActive(false);
        labelDiscount.cachedGameObject.SetActive(false);

        int showValue = (int)(buyInfo.Currency * changeRate);
        labelTitle.text = string.Format(i18n.GetString(shopInfo.TitleId), showValue);

        labelDesc.text = string.Format(showDesc, buyInfo.Item - showValue);
        // The bonus line is recolored, resized and pinned to local position (0, -26) regardless of
        // the prefab layout.
        labelDesc.color = Color.yellow;
        labelDesc.fontSize = 18;
        labelDesc.cachedTransform.localPosition = new Vector3(0f, -26f, 0f);
    }

	/// <summary>
	/// Creates the corner mark on first use at the bottom-right of imgItemBG (x + width / 2 - 10, y
	/// - height / 2 + 5) and registers the card in the shared list once; every call then shows the
	/// current stock from GameSettings for buyInfo.TypeItem. Types not listed, such as gift, show
	/// 0.
	/// </summary>
	public void UpdateMarkLabel()
	{
		if(null == markLabel)
		{
			markLabel = ItemMarkCornerWidget.Create(
				gameObject,
				new Vector3(imgItemBG.transform.localPosition.x + imgItemBG.width / 2 - 10, imgItemBG.transform.localPosition.y - imgItemBG.height / 2 + 5),
				50);
			if(!wigetWithMarkList.Contains(this))
			{
				wigetWithMarkList.Add(this);
			}
		}

		string type = buyInfo.TypeItem;
		int countCurrent = 0;
		if(type.Equals(GameData.ItemTypeEnum.coin.ToString()))
		{
			countCurrent = GameSettings.CountCoin;
		}
		else if(type.Equals(GameData.ItemTypeEnum.magnet.ToString()))
		{
			countCurrent = GameSettings.CountMagnet;
		}
		else if(type.Equals(GameData.ItemTypeEnum.diamond.ToString()))
		{
			countCurrent = GameSettings.CountDiamond;
		}
		else if(type.Equals(GameData.ItemTypeEnum.n2o.ToString()))
		{
			countCurrent = GameSettings.CountN2O;
		}
		else if(type.Equals(GameData.ItemTypeEnum.dash.ToString()))
		{
			countCurrent = GameSettings.CountDash;
		}

        markLabel.SetValue(countCurrent);
	}

    /// <summary>
    /// Call View component Create
    /// </summary>
    /// <param name="parent">Parent.</param>
    /// <param name="Info">Info.</param>
    public static ItemStoreGoodsWidget Create(AbstractController parentController, GameObject parent, ShopInfo shopInfo, int index, int count)
    {
        GameObject obj = (GameObject)Instantiate(Resources.Load("Prefab/Component/ItemStoreGoods"));
        obj.transform.parent = parent.transform;
        obj.transform.localPosition = new Vector3(Utils.GetPositionOfList(index, count, 220), 0, 0);
        obj.transform.localScale = new Vector3(1, 1, 1);
        obj.transform.localEulerAngles = parent.transform.localEulerAngles;

		obj.GetComponent<ItemStoreGoodsWidget>().Init(parentController, shopInfo, index);

        return obj.GetComponent<ItemStoreGoodsWidget>();
    }

    /// <summary>
    /// Same as Create except that it loads the scroll variant of the prefab.
    /// </summary>
    public static ItemStoreGoodsWidget Create4Scroll(AbstractController parentController, GameObject parent, ShopInfo shopInfo, int index, int count)
    {
        GameObject obj = (GameObject)Instantiate(Resources.Load("Prefab/Component/ItemStoreGoodsScroll"));
        obj.transform.parent = parent.transform;
        obj.transform.localPosition = new Vector3(Utils.GetPositionOfList(index, count, 220), 0, 0);
        obj.transform.localScale = new Vector3(1, 1, 1);
        obj.transform.localEulerAngles = parent.transform.localEulerAngles;

        obj.GetComponent<ItemStoreGoodsWidget>().Init(parentController, shopInfo, index);

        return obj.GetComponent<ItemStoreGoodsWidget>();
    }
}
