using UnityEngine;

// A performance of the upgrade view: its level and the price of the next one.
public class CarUpgradeItem : MonoBehaviour
{
    public UILabel labelName;
    public UILabel labelLevel;
    public IconButtonWidget btnUpgrade;

    public void Init(string name, UIEventListener.VoidDelegate delUpgrade)
    {
        labelName.text = name;
        btnUpgrade.SetDelegate(delUpgrade);
    }

    // buyInfo: the next level's, null when there is none to buy
    public void UpdateInfo(int level, int count, BuyInfo buyInfo)
    {
        labelLevel.text = "Lv." + (level + 1) + "/" + count;
        if (null == buyInfo)
        {
            btnUpgrade.Hide();
        }
        else
        {
            btnUpgrade.Show();
            btnUpgrade.ShowCurrencyContent(buyInfo);
        }
    }
}
