/*
 * Covers buying in the store, through BuyInfoModel and in gift packs, paid with coins, diamonds or
 * the billing SDK. Confirm steps once, takes the last object tagged DialogCommon as the top
 * dialog, clicks its confirm and returns its text, so each step of a purchase chain can be checked
 * in turn. Billing answers unpaid unless PayNextForTest is called before the purchase, which lets
 * the tests take both the failing and the paying path. A shortfall leads through an offer shown in
 * a loading dialog, and the tests wait 2.5 s for it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ShopTest : GameTest
{
    // the dialog on top: its text, then its confirm clicked
    private static string Confirm()
    {
        Engine.Step();
        DialogCommonView dialog = GameObject.FindGameObjectsWithTag("DialogCommon").Last().GetComponent<DialogCommonView>();
        string content = dialog.content.text;
        Click(dialog.btnConfirm);
        return content;
    }

    [Fact]
    public void StoreShowsItsTabsAndGoodsAndBuysWithDiamondsOrBilling()
    {
        PrimaryController primary = StartMenu();
        GameSettings.AddCountDiamond(10);
        // The store opens on its diamond tab, showing five goods, the first priced at 2 after text
        // 568.
        StoreController.Create(primary, (int)StoreView.tabIndex4Store.diamond, SceneConstant.CommonController);
        Engine.Step();
        StoreView store = Find<StoreView>();
        Assert.Equal(i18n.GetString(11), store.tabs[0].label.text);
        ItemStoreGoodsWidget[] goods = store.panGoods.GetComponentsInChildren<ItemStoreGoodsWidget>();
        Assert.Equal(5, goods.Length);
        Assert.Equal(i18n.GetString(568) + " 2", goods[0].btnPurchase.labelPrice.text);

        // a diamond pack goes to billing, which answers unpaid
        Click(goods[0].btnPurchase);
        Assert.Equal(i18n.GetString(561), Confirm());
        Assert.Equal(10, GameSettings.CountDiamond);
        // Paid this time, the pack adds 20 to the 10 already held, making 30, and no loading
        // dialog is left behind.
        BillingSdk.PayNextForTest();
        Click(goods[0].btnPurchase);
        Assert.Equal(30, GameSettings.CountDiamond);
        Assert.Null(GameObject.FindGameObjectWithTag("DialogLoading"));

        // The fourth tab lists four goods. The first is N2O, whose corner mark shows how many are
        // held.
        Click(store.tabs[3]);
        goods = store.panGoods.GetComponentsInChildren<ItemStoreGoodsWidget>();
        Assert.Equal(4, goods.Length);
        UILabel markN2O = goods[0].GetComponentInChildren<ItemMarkCornerWidget>().labelValue;
        Assert.Equal("0", markN2O.text);
        // Confirming spends 5 diamonds (30 down to 25) for 10 N2O. The mark, the title bar and a
        // toast all update.
        Click(goods[0].btnPurchase);
        Assert.Equal(string.Format(i18n.GetString(1000), i18n.GetString(8)), Confirm());
        Assert.Equal(10, GameSettings.CountN2O);
        Assert.Equal(25, GameSettings.CountDiamond);
        Assert.Equal("10", markN2O.text);
        Assert.Equal("25", store.titleBar.labelDiamond.text);
        Assert.Equal(string.Format(i18n.GetString(562), i18n.GetString(8), 10), store.GetComponentInChildren<ToastWidget>().labelMsg.text);

        Click(store.titleBar.btnBack);
        Assert.False(store);
        AssertNoException();
    }

    [Fact]
    public void BuyingPaysCoinsOrLeadsThroughTheExchangeOffer()
    {
        PrimaryController primary = StartMenu();
        string got = null;
        GameSettings.AddCountCoin(4000);
        // Buy info 19 costs 3000 coins, so 4000 leaves 1000, and the callback receives the toast
        // text.
        BuyInfoModel.Buy(19, "N2O", primary, msg => got = msg);
        Confirm();
        Assert.Equal(1000, GameSettings.CountCoin);
        Assert.Equal(string.Format(i18n.GetString(562), i18n.GetString(8), 10), got);

        // 3000 coins short of 2000: 2 diamonds buy a coin pack, then the item
        got = null;
        // With diamonds in hand, the confirm opens an exchange offer. After 2.5 s it has spent 2
        // diamonds on a coin pack, and the next two confirms buy the item.
        GameSettings.AddCountDiamond(10);
        BuyInfoModel.Buy(19, "N2O", primary, msg => got = msg);
        Confirm();
        Assert.Equal(string.Format(i18n.GetString(537), 2, i18n.GetString(20)), Find<DialogLoadingView>().content.text);
        Engine.Wait(2.5f);
        Assert.Equal(8, GameSettings.CountDiamond);
        Assert.Equal(string.Format(i18n.GetString(541), i18n.GetString(5), "N2O"), Confirm());
        Confirm();
        // Since 1000 + pack − 3000 = 18000, the coin pack gave 20000, and N2O goes from 10 to 20.
        Assert.Equal(18000, GameSettings.CountCoin);
        Assert.Equal(20, GameSettings.CountN2O);
        Assert.NotNull(got);
        AssertNoException();
    }

    [Fact]
    public void TooFewDiamondsOfferADiamondPackThatBillingPaysOnlyForTheTest()
    {
        PrimaryController primary = StartMenu();
        string got = null;
        bool failed = false;
        // Buy info 16 is paid in diamonds and none are held. The 20-diamond pack offered goes to
        // billing, which answers unpaid, so the failure delegate runs.
        BuyInfoModel.Buy(16, "N2O", primary, msg => got = msg, button => failed = true);
        Confirm();
        Assert.Equal(string.Format(i18n.GetString(539), i18n.GetString(6), 20, i18n.GetString(6)), Find<DialogLoadingView>().content.text);
        Engine.Wait(2.5f);
        Assert.Equal(i18n.GetString(561), Confirm());
        Assert.True(failed);
        Assert.Equal(0, GameSettings.CountDiamond);

        // Paid this time, the pack's 20 diamonds less the item's 5 leave 15, with 10 N2O.
        BillingSdk.PayNextForTest();
        BuyInfoModel.Buy(16, "N2O", primary, msg => got = msg);
        Confirm();
        Engine.Wait(2.5f);
        Assert.Equal(string.Format(i18n.GetString(541), i18n.GetString(6), "N2O"), Confirm());
        Confirm();
        Assert.Equal(15, GameSettings.CountDiamond);
        Assert.Equal(10, GameSettings.CountN2O);
        Assert.NotNull(got);
        AssertNoException();
    }

    [Fact]
    public void GiftShowsItsItemsAndPriceAndOnceBoughtIsGotAndItsButtonHides()
    {
        PrimaryController primary = StartMenu();
        PrimaryView menu = primary.GetComponent<PrimaryView>();
        bool cancelled = false;
        // The item pack gift is created with a start position, yet after 0.5 s its panel sits at
        // the origin.
        GiftController.Create(SceneConstant.CommonController, primary, null, GiftInfoModel.GetGiftInfoById(GiftInfoData.GIFT_ITEMPACK), null, 0, null, button => cancelled = true, new Vector3(100, 50, 0), null, true);
        Engine.Wait(0.5f);
        GiftView gift = Find<GiftView>();
        Assert.Equal(i18n.GetString(61), gift.labelName.text);
        Assert.Equal(i18n.GetString(8) + " x10", gift.labelItems[0].text);
        // The fourth item row is hidden, and the price reads 30.
        Assert.False(gift.labelItems[3].gameObject.activeSelf);
        Assert.Equal("30", gift.btnBuy.labelPrice.text);
        Assert.Equal(Vector3.zero, gift.panMain.transform.localPosition);
        Click(gift.btnClose);
        Assert.True(cancelled);
        Assert.False(gift);

        // the rich pack as the menu's button opens it: paid, it is got and the button hides
        Assert.True(menu.btnGiftRichPack.gameObject.activeSelf);
        // The rich pack is opened with the menu's UpdateBtnGift passed in and is priced for
        // billing. Once paid, it is marked got, adds 600 diamonds, and the menu's button hides.
        GiftController.Create(SceneConstant.CommonController, primary, null, menu.RichPackGift, null, 0, menu.UpdateBtnGift, null, null, null, false);
        Engine.Step();
        gift = Find<GiftView>();
        Assert.Equal(i18n.GetString(568) + " 30", gift.btnBuy.labelPrice.text);
        BillingSdk.PayNextForTest();
        Click(gift.btnBuy);
        Confirm();
        Assert.False(gift);
        Assert.True(GameSettings.GetGiftGot(menu.RichPackGift));
        Assert.Equal(600, GameSettings.CountDiamond);
        Assert.False(menu.btnGiftRichPack.gameObject.activeSelf);
        AssertNoException();
    }
}
