/*
 * Builds one day tile of the sign-in row from a prefab and fills it from the daily reward table at
 * that day's index. Create marks earlier days as claimed and wires the click delegate only on
 * today's tile while it can still be signed in. It returns that tile so the caller can later call
 * SetStateGetted, which shows the claimed mark and removes the click.
 */
using UnityEngine;

public class ItemSignInWidget : AbstractWidget
{
    public UILabel labelDay;
    public UISprite imgAward;
    public UILabel labelAward;
    public GameObject imgGetted;

    private void Init(int index, bool isGetted)
    {
        DailyInfo dailyInfo = DailyInfoData.datas[index];
        labelDay.text = string.Format(i18n.GetString(1), index + 1);
        // A car award passes AwardCount to GetCarInfo for the car's sprite and shows a text, while
        // any other award shows its type's sprite and the count.
        if (dailyInfo.AwardType.Equals(GameData.ItemTypeEnum.car.ToString()))
        {
            imgAward.spriteName = GameData.ItemImgEnum.item_CAR_.ToString() + CarInfoModel.GetCarInfo(dailyInfo.AwardCount).Alias;
            labelAward.text = i18n.GetString(dailyInfo.AwardDescId);
        }
        else
        {
            imgAward.spriteName = "item_" + dailyInfo.AwardType;
            labelAward.text = "x" + dailyInfo.AwardCount;
        }
        imgGetted.SetActive(isGetted);
    }

    public void SetStateGetted()
    {
        imgGetted.SetActive(true);
        UIEventListener.Get(gameObject).onClick = null;
    }

    // Returns the item of the day to sign in, null for the others.
    public static ItemSignInWidget Create(GameObject parent, int index, UIEventListener.VoidDelegate delSignIn, int signInCount, bool isNeedSignIn)
    {
        GameObject obj = (GameObject)Instantiate(Resources.Load("Prefab/Component/ItemSignIn"));
        obj.transform.parent = parent.transform;
        // Tiles are 130 apart around index 3: day 0 sits at x -390 and day 6 at +390.
        obj.transform.localPosition = new Vector3((index - 3) * 130, 0, 0);
        obj.transform.localScale = Vector3.one;

        ItemSignInWidget item = obj.GetComponent<ItemSignInWidget>();
        // With signInCount 2, days 0 and 1 show as claimed, and day 2 also does once isNeedSignIn
        // is false.
        item.Init(index, index < signInCount || (!isNeedSignIn && index == signInCount));
        if (!isNeedSignIn || index != signInCount)
        {
            return null;
        }
        UIEventListener.Get(obj).onClick = delSignIn;
        return item;
    }
}
