/*
 * Shows the upload dialog. Awake sets the title, a waiting status and the get label, and Start
 * wires the buttons to the delegates the controller sets in its Awake. ShowRank fills in the rank,
 * award and gift and reveals the get button; ShowFail swaps the status for a fail text and hides
 * it.
 */
using UnityEngine;

public class ResultUploadView : AbstractView
{
    public DialogBaseWidget dialogBackground;
    public UILabel labelStatus;
    public UISprite imgRank;
    public UILabel labelRankName;
    public UILabel labelRankDesc;
    public UILabel labelGift;
    public LabelButtonWidget btnGet;
    public ImageButtonWidget btnClose;

    public UIEventListener.VoidDelegate delGet;
    public UIEventListener.VoidDelegate delClose;

    void Awake()
    {
        dialogBackground.SetTitle(i18n.GetString(386));
        labelStatus.text = i18n.GetString(754);
        btnGet.SetLabel(756);
    }

    void Start()
    {
        btnGet.SetDelegate(delGet);
        btnClose.SetDelegate(delClose);
    }

    // the rank among all players of the race and the award it brings
    public void ShowRank(int rank, int total, BattleAwardInfo awardInfo, GiftInfo giftInfo)
    {
        labelStatus.text = string.Format(i18n.GetString(755), rank, total);
        // An award without a rank image hides the sprite.
        imgRank.gameObject.SetActive(null != awardInfo.ImgRank);
        imgRank.spriteName = awardInfo.ImgRank;
        labelRankName.text = i18n.GetString(awardInfo.NameId);
        labelRankName.color = awardInfo.LabelRankColor;
        labelRankDesc.text = i18n.GetString(awardInfo.DescId);
        labelGift.text = giftInfo.Name + "\n" + giftInfo.Desc;
        labelGift.color = awardInfo.LabelGiftColor;
        btnGet.Show();
    }

    public void ShowFail()
    {
        labelStatus.text = i18n.GetString(750);
        // Hiding the button stops a reward from being asked for after a failure.
        btnGet.Hide();
    }
}
