/*
 * Shows the assistant's current level and stat bonuses as progress bars scaled against the maximum
 * level. It also shows the gains and cost of the next level and runs the upgrade purchase.
 * UpgradeAssistant starts a purchase through BuyInfoModel. On success, UpgradeAssistantSuccess
 * raises the level in AssistantInfoModel and redraws everything through UpdateInfo. Half a second
 * later it plays an effect on the assistant widget and a sound. The controller sets
 * ItemAssistantWidget and ParentController after creating this view.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class AssistantUpgradeView : AbstractView {

    private AbstractController parentController;
    private ItemAssistantWidget itemAssistantWidget;

    /// <summary>
    /// The current upgrade effect instance, kept so the next upgrade can destroy it before a new
    /// one appears.
    /// </summary>
    private GameObject effect;

    public AudioSource soundUpgrade;

    public UILabel labelLevel;
    public UILabel labelLevelCurrent;
    public UILabel labelLevelMax;
    public UIWidget levelDetailBG;
    public AssistantUpgradeProgressWidget progressN2O;
    public AssistantUpgradeProgressWidget progressDash;
    public AssistantUpgradeProgressWidget progressMagnet;
    public AssistantUpgradeProgressWidget progressCross;
    public AssistantUpgradeProgressWidget progressCoin;
    
    public GameObject imgLine;
    public GameObject panLevelNext;
    public UILabel labelLevelNext;
    public UILabel labelItem;
    public UILabel labelItemAdd;

    public UILabel labelNeed;
    public UISprite imgCost;
    public UILabel labelCost;
    public LabelButtonWidget btnUpgrade;

    void Awake() {
        // 暂时屏蔽冲刺
        this.progressCross.Hide();
        // With the cross bar hidden, the coin bar and divider move up 60 units and the background
        // shrinks by 60, which closes the gap.
        this.progressCoin.transform.localPosition += new Vector3(0.0f, 60.0f, 0.0f);
        this.imgLine.transform.localPosition += new Vector3(0.0f, 60.0f, 0.0f);
        this.levelDetailBG.height -= 60;

        this.labelLevel.text = i18n.GetString(459);
        this.btnUpgrade.SetLabel(467);
        this.labelNeed.text = i18n.GetString(466);
        this.labelLevelMax.text = "/ " + AssistantInfoModel.MaxLevel;
        AssistantInfo maxInfo = AssistantInfoModel.MaxAssistantInfo;
        // Each bar's full value is the maximum-level bonus, so the bar shows the current bonus as
        // a share of the largest possible one.
        this.progressN2O.Init(GameData.ItemImgEnum.item_n2o.ToString(), i18n.GetString(460), maxInfo.AdditionN2O);
        this.progressDash.Init(GameData.ItemImgEnum.item_dash.ToString(), i18n.GetString(461), maxInfo.AdditionDash);
        this.progressMagnet.Init(GameData.ItemImgEnum.item_magnet.ToString(), i18n.GetString(462), maxInfo.AdditionMagnet);
        this.progressCross.Init(GameData.ItemImgEnum.item_cross.ToString(), i18n.GetString(463), maxInfo.AdditionCross);
        // The coin bar gets only a label, with no icon or full value.
        this.progressCoin.Init(i18n.GetString(464));

        this.UpdateInfo();
    }

    void Start() {
        this.btnUpgrade.SetDelegate(UpgradeAssistant);
    }

    private void UpgradeAssistant(GameObject button) {
        AssistantInfo nextInfo = AssistantInfoModel.NextAssistantInfo();
        // At the maximum level NextAssistantInfo returns null, so nothing is bought.
        if (nextInfo != null) {
            BuyInfoModel.Buy(nextInfo.BuyId, null, parentController, UpgradeAssistantSuccess, null);
        }
    }

    private void UpgradeAssistantSuccess(string msg) {
        if (null == GameObject.FindGameObjectWithTag("ViewGuide")) {
            UMengConstant.CheckFirstAssistUp();
        }

        if (null != effect) {
            // Removes the previous upgrade effect so that repeated upgrades do not pile up
            // particle objects.
            GameObject.Destroy(effect);
        }
        // The level is raised before UpdateInfo so that the labels and bars show the new level.
        AssistantInfoModel.UpgradeAssistant();
        this.UpdateInfo();

        // The analytics label embeds 0 and the level before this upgrade, each passed through
        // Utils.FormatDoubleDigit.
        UMengConstant.OnEvent("CarUp", string.Format("GirlUp_{0}_{1}", Utils.FormatDoubleDigit(0), Utils.FormatDoubleDigit(GameSettings.AssistantLevel - 1)));

        if (null != this.itemAssistantWidget) {
            this.itemAssistantWidget.SetChat(AssistantChatInfoModel.GetChatInfo(AssistantChatInfo.SceneEnum.upgrade.ToString(), AssistantChatInfo.MethodEnum.random.ToString()));
        }

        // The effect and sound wait 0.5 s after the purchase succeeds.
        this.Invoke("PlayUpgradeSound", 0.5f);
    }

    protected void PlayUpgradeSound() {
        this.effect = ParticleConstant.ShowEffectUpgradeAssistant(gameObject, itemAssistantWidget.transform, itemAssistantWidget.imgAssistant);
        // The sound plays only when the sound setting equals the "on" toggle value.
        if (GameSettings.SoundSwitch == (int)GameData.ToggleValueEnum.on) {
            soundUpgrade.Play();
        }
    }
    
    /// <summary>
    /// Redraws every level-dependent element. It runs in Awake and again after each successful
    /// upgrade.
    /// </summary>
    private void UpdateInfo() {
        this.labelLevelCurrent.text = "Lv." + GameSettings.AssistantLevel;

        AssistantInfo info = AssistantInfoModel.CurrentAssistantInfo;

        this.progressN2O.SetValue(info.AdditionN2O, 3, "{0:F1}s");
        this.progressDash.SetValue(info.AdditionDash, 5, "{0:F1}s");
        this.progressMagnet.SetValue(info.AdditionMagnet, 10, "{0:F1}s");
        this.progressCross.SetValue(info.AdditionCross, 5, "{0:F1}s");
        // The coin bonus is a fraction, so 0.05 is shown as "+5.0%".
        this.progressCoin.SetValue(info.AdditionCoin * 100.0f, "+{0:F1}%");

        // At the maximum level the next-level panel is destroyed and the upgrade button removed,
        // since there is nothing more to buy.
        if (GameSettings.AssistantLevel >= AssistantInfoModel.MaxLevel) {
            GameObject.Destroy(panLevelNext);
            this.btnUpgrade.Remove();
        } else {
            this.labelLevelNext.text = i18n.GetString(465) + " Lv." + (GameSettings.AssistantLevel + 1);
            AssistantInfo nextInfo = AssistantInfoModel.NextAssistantInfo();

            if (nextInfo == null) {
                GameObject.Destroy(panLevelNext);
                this.btnUpgrade.Remove();
            } else {

                // Two parallel columns: index 0 holds stat names and index 1 holds the matching
                // amounts, with lines kept aligned.
                string[] strItem = new string[] { string.Empty, string.Empty };

                strItem = MakeItemString(strItem, nextInfo.AdditionN2O, 460, "+{0:F1}s");
                strItem = MakeItemString(strItem, nextInfo.AdditionDash, 461, "+{0:F1}s");
                strItem = MakeItemString(strItem, nextInfo.AdditionMagnet, 462, "+{0:F1}s");
                strItem = MakeItemString(strItem, nextInfo.AdditionCross, 463, "+{0:F1}s");
                strItem = MakeItemString(strItem, nextInfo.AdditionCoin * 100.0f, 464, "+{0:F1}%");

                this.labelItem.text = strItem[0];
                this.labelItemAdd.text = strItem[1];
                
            }

            
            BuyInfo buyInfo = nextInfo.BuyInfo;
            if (buyInfo != null) {

                // Picks the coin or diamond icon from the currency type. Any other type leaves the
                // sprite unchanged.
                if (buyInfo.TypeCurrency.Equals(GameData.CurrencyTypeEnum.COI.ToString())) {
                    imgCost.spriteName = GameData.ItemImgEnum.item_coin.ToString();
                } else if (buyInfo.TypeCurrency.Equals(GameData.CurrencyTypeEnum.DIA.ToString())) {
                    imgCost.spriteName = GameData.ItemImgEnum.item_diamond.ToString();
                }

                labelCost.text = nextInfo.BuyInfo.Currency.ToString();
            }
        }
    }

    /// <summary>
    /// Appends a line to both columns only when the addition is positive. For example, N2O 0.5,
    /// Dash 0 and Magnet 1.0 give the names of N2O and Magnet on two lines, next to "+0.5s\n+1.0s".
    /// </summary>
    private string[] MakeItemString(string[] item, float addition, int label, string format) {
        if (addition.CompareTo(0.0f) > 0) {
            // A newline goes in only when a column already has content, so there is no leading
            // blank line.
            if (!string.IsNullOrEmpty(item[0])) {
                item[0] += "\n";
                item[1] += "\n";
            }
            item[0] += i18n.GetString(label);
            item[1] += string.Format(format, addition);
        }

        return item;
    }

    public ItemAssistantWidget ItemAssistantWidget {
        get { return itemAssistantWidget; }
        set { itemAssistantWidget = value; }
    }

    public AbstractController ParentController {
        get { return parentController; }
        set { parentController = value; }
    }
}
