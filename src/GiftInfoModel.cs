/*
 * Holds a fixed table of gift packs and the static lookups over it, used to find a pack by id, by
 * type, by the car it contains, or by a fixed role. GiftInfoData.datas is the single shared store,
 * and every lookup returns the stored entry object itself. Changes made to an entry, such as IsGot
 * being set, are therefore seen by every later caller. Each entry sits at the array index equal to
 * its id constant, which GetGiftInfoById and the fixed-role getters rely on.
 * NeedConfirmBeforeClose and NeedShowGift turn an entry's type and IsGot state into yes/no
 * decisions.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The id constants run from 0 to 39 with no gaps, in the same order as the entries in datas. A new
/// pack has to be appended at the end, with its constant and _ID_MAX raised together, or index
/// lookups will return the wrong pack.
/// </summary>
public class GiftInfoData
{
    public const int GIFT_ITEMPACK = 0;
    public const int GIFT_FIRSTPAY = 1;
    public const int GIFT_FIRSTPAY_IOS = 2;
    public const int GIFT_BEGINNER = 3;
    public const int GIFT_ADVANCED = 4;
    public const int GIFT_N2O = 5;
    public const int GIFT_DASH = 6;
    public const int GIFT_MAGNET = 7;
    public const int GIFT_DRIFT = 8;
    public const int GIFT_DRIFT2 = 9;
    public const int GIFT_TESTCAR_AE86 = 10;
    public const int GIFT_TESTCAR_CAMARO = 11;
    public const int GIFT_TESTCAR_X6 = 12;
    public const int GIFT_TESTCAR_911 = 13;
    public const int GIFT_TESTCAR_F458 = 14;
    public const int GIFT_TESTCAR_LP570 = 15;
    public const int GIFT_TESTCAR_HX = 16;
    public const int GIFT_TESTCAR_MUSTANG = 17;
    public const int GIFT_TESTCAR_VENENO = 18;
    public const int GIFT_TESTCAR_VEYRON = 19;
    public const int GIFT_TESTCAR_AGERA = 20;
    public const int GIFT_SUPERPACK = 21;
    public const int GIFT_BATTLE_TIME1 = 22;
    public const int GIFT_BATTLE_TIME2 = 23;
    public const int GIFT_BATTLE_TIME3 = 24;
    public const int GIFT_BATTLE_TIME4 = 25;
    public const int GIFT_BATTLE_IMPACT1 = 26;
    public const int GIFT_BATTLE_IMPACT2 = 27;
    public const int GIFT_BATTLE_IMPACT3 = 28;
    public const int GIFT_BATTLE_IMPACT4 = 29;
    public const int GIFT_BATTLE_DRIFT1 = 30;
    public const int GIFT_BATTLE_DRIFT2 = 31;
    public const int GIFT_BATTLE_DRIFT3 = 32;
    public const int GIFT_BATTLE_DRIFT4 = 33;
    public const int GIFT_UNLOCKPACK = 34;
    public const int GIFT_SPECIALPACK1 = 35;
    public const int GIFT_SPECIALPACK2 = 36;
    public const int GIFT_SPECIALPACK3 = 37;
    public const int GIFT_RICHPACK = 38;
    public const int GIFT_RESPECT_PACK = 39;
    /// <summary>
    /// Equals the number of entries in datas (40), one past the last valid id.
    /// </summary>
    public const int _ID_MAX = 40;


    /// <summary>
    /// One entry per id, in id order. Unused item slots are passed as null, and some entries also
    /// pass null in the second-to-last argument. The three special packs fill only their first item
    /// slot. The respect pack passes the literal "respect" as its type where all others pass a
    /// TypeEnum name.
    /// </summary>
    public static readonly GiftInfo[] datas = new GiftInfo[]{   
        new GiftInfo(GIFT_ITEMPACK, GiftInfo.TypeEnum.itempack.ToString(), 61, 101, 141, GameData.ItemTypeEnum.n2o.ToString(), 10, GameData.ItemTypeEnum.dash.ToString(), 10, GameData.ItemTypeEnum.magnet.ToString(), 10, null, null, null, null, 22, 5 * 8),
        new GiftInfo(GIFT_FIRSTPAY, GiftInfo.TypeEnum.firstpay.ToString(), 62, 102, 142, GameData.ItemTypeEnum.diamond.ToString(), 160, GameData.ItemTypeEnum.coin.ToString(), 100000, GameData.ItemTypeEnum.dash.ToString(), 20, null, null, null, null, 70, 300), 
        new GiftInfo(GIFT_FIRSTPAY_IOS, GiftInfo.TypeEnum.firstpay.ToString(), 63, 103, 143, GameData.ItemTypeEnum.n2o.ToString(), 10, GameData.ItemTypeEnum.coin.ToString(), 40000, GameData.ItemTypeEnum.dash.ToString(), 5, null, null, null, null, null, 60),
        new GiftInfo(GIFT_BEGINNER, GiftInfo.TypeEnum.beginner.ToString(), 64, 104, 144, GameData.ItemTypeEnum.coin.ToString(), 20000, GameData.ItemTypeEnum.car.ToString(), 4, GameData.ItemTypeEnum.n2o.ToString(), 10, null, null, null, null, 45, 90),
        new GiftInfo(GIFT_ADVANCED, GiftInfo.TypeEnum.advanced.ToString(), 65, 105, 145, GameData.ItemTypeEnum.coin.ToString(), 40000, GameData.ItemTypeEnum.car.ToString(), 64, GameData.ItemTypeEnum.dash.ToString(), 20, null, null, null, null, 46, 240),
        new GiftInfo(GIFT_N2O, GiftInfo.TypeEnum.n2o.ToString(), 66, 106, 146, GameData.ItemTypeEnum.coin.ToString(), 5000, GameData.ItemTypeEnum.n2o.ToString(), 20, GameData.ItemTypeEnum.magnet.ToString(), 5, null, null, null, null, 47, 30),
        new GiftInfo(GIFT_DASH, GiftInfo.TypeEnum.dash.ToString(), 67, 107, 147, GameData.ItemTypeEnum.coin.ToString(), 5000, GameData.ItemTypeEnum.dash.ToString(), 10, GameData.ItemTypeEnum.n2o.ToString(), 5, null, null, null, null, 48, 30),
        new GiftInfo(GIFT_MAGNET, GiftInfo.TypeEnum.magnet.ToString(), 68, 108, 148, GameData.ItemTypeEnum.coin.ToString(), 5000, GameData.ItemTypeEnum.magnet.ToString(), 15, GameData.ItemTypeEnum.dash.ToString(), 5, null, null, null, null, 49, 30),
        new GiftInfo(GIFT_DRIFT, GiftInfo.TypeEnum.drift.ToString(), 69, 109, 149, GameData.ItemTypeEnum.coin.ToString(), 10000, GameData.ItemTypeEnum.car.ToString(), 2, GameData.ItemTypeEnum.magnet.ToString(), 10, null, null, null, null, 50, 40),
        new GiftInfo(GIFT_DRIFT2, GiftInfo.TypeEnum.drift.ToString(), 70, 110, 150, GameData.ItemTypeEnum.coin.ToString(), 20000, GameData.ItemTypeEnum.car.ToString(), 16, GameData.ItemTypeEnum.dash.ToString(), 10, null, null, null, null, 51, 160),
        new GiftInfo(GIFT_TESTCAR_AE86, GiftInfo.TypeEnum.testcar.ToString(), 71, 111, 151, GameData.ItemTypeEnum.n2o.ToString(), 20, GameData.ItemTypeEnum.car.ToString(), 2, GameData.ItemTypeEnum.magnet.ToString(), 20, null, null, null, null, 52, 60),
        new GiftInfo(GIFT_TESTCAR_CAMARO, GiftInfo.TypeEnum.testcar.ToString(), 72, 112, 152, GameData.ItemTypeEnum.coin.ToString(), 10000, GameData.ItemTypeEnum.car.ToString(), 4, GameData.ItemTypeEnum.dash.ToString(), 10, null, null, null, null, 53, 90),
        new GiftInfo(GIFT_TESTCAR_X6, GiftInfo.TypeEnum.testcar.ToString(), 73, 113, 153, GameData.ItemTypeEnum.n2o.ToString(), 20, GameData.ItemTypeEnum.car.ToString(), 8, GameData.ItemTypeEnum.magnet.ToString(), 20, null, null, null, null, 54, 140),
        new GiftInfo(GIFT_TESTCAR_911, GiftInfo.TypeEnum.testcar.ToString(), 74, 114, 154, GameData.ItemTypeEnum.dash.ToString(), 15, GameData.ItemTypeEnum.car.ToString(), 16, GameData.ItemTypeEnum.n2o.ToString(), 20, null, null, null, null, 55, 170),
        new GiftInfo(GIFT_TESTCAR_F458, GiftInfo.TypeEnum.testcar.ToString(), 75, 115, 155, GameData.ItemTypeEnum.coin.ToString(), 20000, GameData.ItemTypeEnum.car.ToString(), 32, GameData.ItemTypeEnum.dash.ToString(), 10, null, null, null, null, 56, 220),
        new GiftInfo(GIFT_TESTCAR_LP570, GiftInfo.TypeEnum.testcar.ToString(), 76, 116, 156, GameData.ItemTypeEnum.coin.ToString(), 30000, GameData.ItemTypeEnum.car.ToString(), 64, GameData.ItemTypeEnum.dash.ToString(), 15, null, null, null, null, 57, 220),
        new GiftInfo(GIFT_TESTCAR_HX, GiftInfo.TypeEnum.testcar.ToString(), 77, 117, 157, GameData.ItemTypeEnum.coin.ToString(), 40000, GameData.ItemTypeEnum.car.ToString(), 128, GameData.ItemTypeEnum.n2o.ToString(), 30, null, null, null, null, 58, 270),
        new GiftInfo(GIFT_TESTCAR_MUSTANG, GiftInfo.TypeEnum.testcar.ToString(), 78, 118, 158, GameData.ItemTypeEnum.coin.ToString(), 40000, GameData.ItemTypeEnum.car.ToString(), 256, GameData.ItemTypeEnum.dash.ToString(), 15, null, null, null, null, 59, 320),
        new GiftInfo(GIFT_TESTCAR_VENENO, GiftInfo.TypeEnum.testcar.ToString(), 79, 119, 159, GameData.ItemTypeEnum.coin.ToString(), 30000, GameData.ItemTypeEnum.car.ToString(), 512, GameData.ItemTypeEnum.dash.ToString(), 20, null, null, null, null, 60, 320),
        new GiftInfo(GIFT_TESTCAR_VEYRON, GiftInfo.TypeEnum.testcar.ToString(), 80, 120, 160, GameData.ItemTypeEnum.coin.ToString(), 40000, GameData.ItemTypeEnum.car.ToString(), 1024, GameData.ItemTypeEnum.dash.ToString(), 15, null, null, null, null, 61, 570),
        new GiftInfo(GIFT_TESTCAR_AGERA, GiftInfo.TypeEnum.testcar.ToString(), 81, 121, 161, GameData.ItemTypeEnum.coin.ToString(), 80000, GameData.ItemTypeEnum.car.ToString(), 2048, GameData.ItemTypeEnum.dash.ToString(), 20, null, null, null, null, 62, 570),
        new GiftInfo(GIFT_SUPERPACK, GiftInfo.TypeEnum.superpack.ToString(), 82, 122, 162, GameData.ItemTypeEnum.car.ToString(), 512, GameData.ItemTypeEnum.dash.ToString(), 20, GameData.ItemTypeEnum.magnet.ToString(), 20, GameData.ItemTypeEnum.n2o.ToString(), 20, GameData.ItemTypeEnum.coin.ToString(), 20000, 63, 350),
        new GiftInfo(GIFT_BATTLE_TIME1, GiftInfo.TypeEnum.battle.ToString(), 83, 123, 163, GameData.ItemTypeEnum.dash.ToString(), 20, GameData.ItemTypeEnum.diamond.ToString(), 100, GameData.ItemTypeEnum.n2o.ToString(), 20, null, null, null, null, null, 260),
        new GiftInfo(GIFT_BATTLE_TIME2, GiftInfo.TypeEnum.battle.ToString(), 84, 124, 164, GameData.ItemTypeEnum.dash.ToString(), 15, GameData.ItemTypeEnum.diamond.ToString(), 60, GameData.ItemTypeEnum.n2o.ToString(), 10, null, null, null, null, null, 140),
        new GiftInfo(GIFT_BATTLE_TIME3, GiftInfo.TypeEnum.battle.ToString(), 85, 125, 165, GameData.ItemTypeEnum.dash.ToString(), 10, GameData.ItemTypeEnum.diamond.ToString(), 30, GameData.ItemTypeEnum.n2o.ToString(), 10, null, null, null, null, null, 80),
        new GiftInfo(GIFT_BATTLE_TIME4, GiftInfo.TypeEnum.battle.ToString(), 86, 126, 166, GameData.ItemTypeEnum.n2o.ToString(), 5, GameData.ItemTypeEnum.coin.ToString(), 3000, GameData.ItemTypeEnum.magnet.ToString(), 5, null, null, null, null, null, 15),
        new GiftInfo(GIFT_BATTLE_IMPACT1, GiftInfo.TypeEnum.battle.ToString(), 87, 127, 167, GameData.ItemTypeEnum.dash.ToString(), 20, GameData.ItemTypeEnum.diamond.ToString(), 150, GameData.ItemTypeEnum.n2o.ToString(), 20, null, null, null, null, null, 310),
        new GiftInfo(GIFT_BATTLE_IMPACT2, GiftInfo.TypeEnum.battle.ToString(), 88, 128, 168, GameData.ItemTypeEnum.dash.ToString(), 15, GameData.ItemTypeEnum.diamond.ToString(), 90, GameData.ItemTypeEnum.n2o.ToString(), 10, null, null, null, null, null, 190),
        new GiftInfo(GIFT_BATTLE_IMPACT3, GiftInfo.TypeEnum.battle.ToString(), 89, 129, 169, GameData.ItemTypeEnum.dash.ToString(), 10, GameData.ItemTypeEnum.diamond.ToString(), 45, GameData.ItemTypeEnum.n2o.ToString(), 10, null, null, null, null, null, 130),
        new GiftInfo(GIFT_BATTLE_IMPACT4, GiftInfo.TypeEnum.battle.ToString(), 90, 130, 170, GameData.ItemTypeEnum.n2o.ToString(), 5, GameData.ItemTypeEnum.coin.ToString(), 3000, GameData.ItemTypeEnum.magnet.ToString(), 5, null, null, null, null, null, 15),
        new GiftInfo(GIFT_BATTLE_DRIFT1, GiftInfo.TypeEnum.battle.ToString(), 91, 131, 171, GameData.ItemTypeEnum.dash.ToString(), 20, GameData.ItemTypeEnum.diamond.ToString(), 200, GameData.ItemTypeEnum.n2o.ToString(), 20, null, null, null, null, null, 360),
        new GiftInfo(GIFT_BATTLE_DRIFT2, GiftInfo.TypeEnum.battle.ToString(), 92, 132, 172, GameData.ItemTypeEnum.dash.ToString(), 15, GameData.ItemTypeEnum.diamond.ToString(), 120, GameData.ItemTypeEnum.n2o.ToString(), 10, null, null, null, null, null, 240),
        new GiftInfo(GIFT_BATTLE_DRIFT3, GiftInfo.TypeEnum.battle.ToString(), 93, 133, 173, GameData.ItemTypeEnum.dash.ToString(), 10, GameData.ItemTypeEnum.diamond.ToString(), 60, GameData.ItemTypeEnum.n2o.ToString(), 10, null, null, null, null, null, 180),
        new GiftInfo(GIFT_BATTLE_DRIFT4, GiftInfo.TypeEnum.battle.ToString(), 94, 134, 174, GameData.ItemTypeEnum.n2o.ToString(), 5, GameData.ItemTypeEnum.coin.ToString(), 3000, GameData.ItemTypeEnum.magnet.ToString(), 5, null, null, null, null, null, 15),
        new GiftInfo(GIFT_UNLOCKPACK, GiftInfo.TypeEnum.unlockpack.ToString(), 95, 135, 176, GameData.ItemTypeEnum.chapter.ToString(), 1, GameData.ItemTypeEnum.car.ToString(), 2, GameData.ItemTypeEnum.dash.ToString(), 10, null, null, null, null, 64, 60),
        new GiftInfo(GIFT_SPECIALPACK1, GiftInfo.TypeEnum.speacilpack.ToString(), 96, 136, 177, GameData.ItemTypeEnum.coin.ToString(), 1000, null, null, null, null, null, null, null, null, 65, 1),
        new GiftInfo(GIFT_SPECIALPACK2, GiftInfo.TypeEnum.speacilpack.ToString(), 97, 137, 178, GameData.ItemTypeEnum.diamond.ToString(), 1, null, null, null, null, null, null, null, null, 66, 1),
        new GiftInfo(GIFT_SPECIALPACK3, GiftInfo.TypeEnum.speacilpack.ToString(), 98, 138, 179, GameData.ItemTypeEnum.n2o.ToString(), 1, null, null, null, null, null, null, null, null, 67, 1),
        new GiftInfo(GIFT_RICHPACK, GiftInfo.TypeEnum.richpack.ToString(), 99, 139, 180, GameData.ItemTypeEnum.diamond.ToString(), 600, GameData.ItemTypeEnum.coin.ToString(), 30000, GameData.ItemTypeEnum.n2o.ToString(), 10, GameData.ItemTypeEnum.dash.ToString(), 10, GameData.ItemTypeEnum.magnet.ToString(), 10, 68, 670),
        new GiftInfo(GIFT_RESPECT_PACK, "respect", 100, 140, 181, GameData.ItemTypeEnum.diamond.ToString(), 20, GameData.ItemTypeEnum.coin.ToString(), 10000, GameData.ItemTypeEnum.n2o.ToString(), 10, GameData.ItemTypeEnum.dash.ToString(), 5, GameData.ItemTypeEnum.magnet.ToString(), 10, 69, 60),     
    };
}

public class GiftInfoModel
{
    /// <summary>
    /// exchange has the value 39, the same index that GetExchangeGiftInfo reads.
    /// </summary>
    public enum GiftEnum { exchange = GiftInfoData.GIFT_RESPECT_PACK }
    /// <summary>
    /// Holds no state; every member of this class is static.
    /// </summary>
    public GiftInfoModel()
    {
    }

    /// <summary>
    /// Returns the entry at index id, except that ids 1 (first pay) and 21 (super pack) go through
    /// their own getters. That way the China Telecom IsGot rule applies whichever way those packs
    /// are fetched. An id outside 0 to 39 throws IndexOutOfRangeException rather than returning
    /// null.
    /// </summary>
    public static GiftInfo GetGiftInfoById(int id)
    {
        if (id == GiftInfoData.GIFT_FIRSTPAY)
        {
            return GetFirstPayGiftInfo();
        }
        if (id == GiftInfoData.GIFT_SUPERPACK)
        {
            return GetSuperGiftInfo();
        }
        return GiftInfoData.datas[id];
    }

    /// <summary>
    /// Scans the table in id order and returns the first entry for which ContainsItem, asked with
    /// the testcar type and the car item type, matches carId. Returns null when nothing matches, so
    /// callers must check the result.
    /// </summary>
    public static GiftInfo GetGiftInfoByCarId(int carId)
    {
        foreach (GiftInfo giftInfo in GiftInfoData.datas)
        {
            if (giftInfo.ContainsItem(GiftInfo.TypeEnum.testcar.ToString(), GameData.ItemTypeEnum.car.ToString(), carId))
            {
                return giftInfo;
            }
        }
        return null;
    }

    /// <summary>
    /// Collects every entry whose Type equals type exactly, keeping table order. A new list is
    /// built on each call and is empty when nothing matches. For example, "battle" yields the
    /// twelve entries with ids 22 to 33.
    /// </summary>
    public static List<GiftInfo> GetGiftInfoByType(string type)
    {
        List<GiftInfo> giftInfoList = new List<GiftInfo>();
        foreach (GiftInfo giftInfo in GiftInfoData.datas)
        {
            if (giftInfo.Type.Equals(type))
            {
                giftInfoList.Add(giftInfo);
            }
        }
        return giftInfoList;
    }

    /// <summary>
    /// When Payment.IsChinaTelecom() is true, sets IsGot to true on the shared first-pay entry
    /// before returning it. The change is made on the stored object, so it lasts for all later
    /// callers and nothing here resets it. The !IsGot test only skips a redundant write.
    /// </summary>
    public static GiftInfo GetFirstPayGiftInfo()
    {
        GiftInfo info = GiftInfoData.datas[GiftInfoData.GIFT_FIRSTPAY];

        if (Payment.IsChinaTelecom() && !info.IsGot)
        {
            info.IsGot = true;
        }

        return info;
    }

    /// <summary>
    /// Gives the same result as GetFirstPayGiftInfo, including its possible IsGot change.
    /// </summary>
    public static GiftInfo GetSpecialGiftInfo()
    {
        return GetFirstPayGiftInfo();
    }

    public static GiftInfo GetRichPackGiftInfo()
    {
        return GiftInfoData.datas[GiftInfoData.GIFT_RICHPACK];
    }

    /// <summary>
    /// Returns the unlock pack, id 34.
    /// </summary>
    public static GiftInfo GetChapterGift()
    {
        return GiftInfoData.datas[GiftInfoData.GIFT_UNLOCKPACK];
    }

    /// <summary>
    /// Mirrors GetFirstPayGiftInfo for the super pack (id 21), with the same IsGot rule and the
    /// same lasting change to the shared entry.
    /// </summary>
    public static GiftInfo GetSuperGiftInfo()
    {
        GiftInfo info = GiftInfoData.datas[GiftInfoData.GIFT_SUPERPACK];
        if (Payment.IsChinaTelecom() && !info.IsGot)
        {
            info.IsGot = true;
        }
        return info;
    }

    public static GiftInfo GetExchangeGiftInfo()
    {
        return GiftInfoData.datas[GiftInfoData.GIFT_RESPECT_PACK];
    }

    /// <summary>
    /// Returns the beginner pack, id 3.
    /// </summary>
    public static GiftInfo GetNewerGiftInfo()
    {
       return GiftInfoData.datas[GiftInfoData.GIFT_BEGINNER];
    }

    public static GiftInfo GetAdvancedGiftInfo()
    {
        return GiftInfoData.datas[GiftInfoData.GIFT_ADVANCED];
    }

    /// <summary>
    /// Returns the second drift pack (id 9), not the one at GIFT_DRIFT (id 8).
    /// </summary>
    public static GiftInfo GetDriftGiftInfo()
    {
        return GiftInfoData.datas[GiftInfoData.GIFT_DRIFT2];
    }

    /// <summary>
    /// Returns false for the ten listed types and true for any other type. With the current table,
    /// true means the n2o, dash and magnet packs (ids 5 to 7), the testcar packs (ids 10 to 20),
    /// and the respect pack, whose type "respect" is not in the list. Because the lookup goes
    /// through GetGiftInfoById, asking about id 1 or 21 can also set IsGot. An out-of-range id
    /// throws.
    /// </summary>
    public static bool NeedConfirmBeforeClose(int id)
    {
        GiftInfo giftInfo = GetGiftInfoById(id);
        if (giftInfo.Type.Equals(GiftInfo.TypeEnum.firstpay.ToString())
            || giftInfo.Type.Equals(GiftInfo.TypeEnum.speacilpack.ToString())
            || giftInfo.Type.Equals(GiftInfo.TypeEnum.richpack.ToString())
            || giftInfo.Type.Equals(GiftInfo.TypeEnum.itempack.ToString())
            || giftInfo.Type.Equals(GiftInfo.TypeEnum.superpack.ToString())
            || giftInfo.Type.Equals(GiftInfo.TypeEnum.battle.ToString())
            || giftInfo.Type.Equals(GiftInfo.TypeEnum.unlockpack.ToString())
            || giftInfo.Type.Equals(GiftInfo.TypeEnum.beginner.ToString())
            || giftInfo.Type.Equals(GiftInfo.TypeEnum.advanced.ToString())
            || giftInfo.Type.Equals(GiftInfo.TypeEnum.drift.ToString())
            )
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Chooses between two localized strings by type: battle packs get string 183, and every other
    /// type gets string 182.
    /// </summary>
    public static string GetLabelText(GiftInfo info)
    {
        if (info.Type.Equals(GiftInfo.TypeEnum.battle.ToString()))
        {
            return i18n.GetString(183);
        }

        return i18n.GetString(182);
    }

    /// <summary>
    /// Decides whether a level's gift pack should be offered. A level without a GiftId never shows
    /// one. A pack holding a car is suppressed once the first car found for it is unlocked.
    /// Otherwise, a pack not yet got is shown when the level was failed. On a pass it is shown only
    /// on a guide level and only if its type is beginner or advanced. A pack already got is never
    /// shown.
    /// </summary>
    public static bool NeedShowGift(LevelInfo info, bool isPass)
    {
        if(!info.GiftId.HasValue)
        {
            return false;
        }

        // GetGiftInfoById can mark pack 1 or 21 as got before IsGot is read below, so such a pack
        // may be hidden by the time IsGot is checked.
        GiftInfo giftInfo = GetGiftInfoById(info.GiftId.Value);
        // The count of the car item is used below as an item id for the car lookup, not as a
        // quantity. For GIFT_DRIFT2 that value is 16, so GetCarInfoListByItemId(16) is consulted.
        // Packs without a car item skip this unlock check.
        GiftItemInfo itemInfo = giftInfo.GetItemByType(giftInfo.Type, GameData.ItemTypeEnum.car.ToString());
        if (itemInfo != null)
        {
            List<CarInfo> carInfoList = CarInfoModel.GetCarInfoListByItemId(itemInfo.Count);
            // Only the first car in the list is tested, and an empty list leaves the pack
            // eligible.
            if (carInfoList.Count > 0
                && !carInfoList[0].Locked)
            {
                return false;
            }
        }

        // Worked case: GiftId 3 (beginner, car item 4), with the car still locked and the pack not
        // yet got, on a passed guide level, returns true. The same level passed when it is not a
        // guide level falls through to false.
        if(!giftInfo.IsGot)
        {        
            if(isPass)
            {
                if(info.IsGuideLevel)
                {
                    if(giftInfo.Type.Equals(GiftInfo.TypeEnum.beginner.ToString())
                        || giftInfo.Type.Equals(GiftInfo.TypeEnum.advanced.ToString()))
                    {
                        return true;
                    }

                    // On a guide level, any type other than beginner or advanced is not shown
                    // after a pass.
                    return false;
                }
            }
            else
            {
                // Failing the level shows any pack not yet got, whatever its type.
                return true;
            }
        }

        return false;
    }
}
