/*
 * Shows a car's four upgrade rows in a fixed order: maxspeed, accele, control, crash. Their labels
 * come from consecutive i18n ids in that order, and all rows share one click delegate. IndexOf
 * turns the clicked button back into its row index.
 */
using UnityEngine;

// view－车辆升级
public class CarUpgradeView : AbstractView
{
    public CarUpgradeItem itemMaxspeed;
    public CarUpgradeItem itemAccele;
    public CarUpgradeItem itemControl;
    public CarUpgradeItem itemCrash;

    private CarUpgradeItem[] itemArray;

    public void Init(UIEventListener.VoidDelegate delUpgrade)
    {
        itemArray = new CarUpgradeItem[] { itemMaxspeed, itemAccele, itemControl, itemCrash };
        for (int i = 0; i < itemArray.Length; i++)
        {
            itemArray[i].Init(i18n.GetString(281 + i), delUpgrade);
        }
    }

    public int IndexOf(GameObject button)
    {
        return System.Array.FindIndex(itemArray, item => item.btnUpgrade.gameObject == button);
    }

    public void UpdateInfo(int[] levels, int[] counts, CarInfo carInfo)
    {
        for (int i = 0; i < itemArray.Length; i++)
        {
            // A row is buyable only on an unlocked car below its last level: with a count of 5 and
            // a level of 4, no price is passed and the button hides.
            bool canUpgrade = !carInfo.Locked && levels[i] < counts[i] - 1;
            itemArray[i].UpdateInfo(levels[i], counts[i], canUpgrade ? carInfo.GetUpgradeBuyInfo(levels[i] + 1) : null);
        }
    }
}
