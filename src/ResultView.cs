/*
 * Shows a race result. UpdateResult sets win or lose, shows either the award or the upgrade
 * button, disables the buttons and has the animation notifier run ShowViewAfterResult after 1.5 s.
 * The buttons return in EnableAllButton, which on the guide level, while guide one is due, also
 * adds the win or lose guide. Player rows are added one at a time and the hero's row is kept. The
 * mask is toggled around the super pack dialog.
 */
using UnityEngine;

public class ResultView : AbstractView
{
    // the result animation: its end shows what follows (ResultAnimationNotify)
    private const float TIME_ANIMATION = 1.5f;

    public UIEventListener.VoidDelegate delSuperGift;
    public UIEventListener.VoidDelegate delGetAward;
    public UIEventListener.VoidDelegate delUpgrade;
    public UIEventListener.VoidDelegate delSelectLevel;
    public UIEventListener.VoidDelegate delRetry;
    public UITexture mask;
    public GameObject parentPan;
    public UISprite imgTitle;
    public UILabel labelDesc;
    public UILabel labelCondition;
    public UILabel labelRecord;
    public UILabel labelNewRecord;
    public GameObject panPlayerList;
    public LabelButtonWidget btnSuperGift;
    public LabelButtonWidget btnGetAward;
    public LabelButtonWidget btnUpgrade;
    public LabelButtonWidget btnSelectLevel;
    public LabelButtonWidget btnRetry;
    public AudioClip soundWin;
    public ResultAnimationNotify animationNotify;

    private ItemPlayerResultWidget itemHero;

    private void Awake()
    {
        btnSuperGift.SetLabel(82);
        btnGetAward.SetLabel(320);
        btnUpgrade.SetLabel(290);
        btnSelectLevel.SetLabel(321);
        btnRetry.SetLabel(322);
        labelNewRecord.text = i18n.GetString(351);
    }

    /// <summary>
    /// The delegates are read when Start runs, so they must be set before then.
    /// </summary>
    private void Start()
    {
        btnSuperGift.SetDelegate(delSuperGift);
        btnGetAward.SetDelegate(delGetAward);
        btnUpgrade.SetDelegate(delUpgrade);
        btnSelectLevel.SetDelegate(delSelectLevel);
        btnRetry.SetDelegate(delRetry);
    }

    public ItemPlayerResultWidget ItemHero
    {
        get { return itemHero; }
    }

    public void AddPlayerResult(RaceRegister register, int index, int count, int heroIndex)
    {
        ItemPlayerResultWidget item = ItemPlayerResultWidget.Create(panPlayerList, register, LevelInfoModel.GetSelected(), index, count, index == heroIndex);
        // Only the row at heroIndex is kept, for ItemHero and the after-lose offers.
        if (index == heroIndex)
        {
            itemHero = item;
        }
    }

    // the buttons wait for the end of the animation
    public void EnableAllButton()
    {
        // The super pack button is left out here: UpdateResult never disables it and this never
        // enables it.
        btnGetAward.Enabled();
        btnUpgrade.Enabled();
        btnSelectLevel.Enabled();
        btnRetry.Enabled();

        // the first race (guide one): the guide to the award, or to the retry
        if (LevelInfoModel.GetSelected().IsGuideLevel && GuideConstant.NeedShowGuideOne())
        {
            // The award button is active only after a win, as UpdateResult set it, so this picks
            // the win guide or the lose guide.
            if (btnGetAward.gameObject.activeSelf)
            {
                ResultWinGuide.Create(parentPan, mask.depth);
            }
            else
            {
                ResultLoseGuide.Create(parentPan, mask.depth);
            }
        }
    }

    // a super pack bought here is not offered again (as in the garage)
    public void Hide4Gift(GameObject button)
    {
        mask.gameObject.SetActive(false);
        // If the pack was got while the dialog was open, its button goes.
        if (GiftInfoModel.GetSuperGiftInfo().IsGot)
        {
            btnSuperGift.Hide();
        }
    }

    public void Show4Gift()
    {
        mask.gameObject.SetActive(true);
    }

    public void PlaySoundWin(float[] delays)
    {
        foreach (float delay in delays)
        {
            // Each delay schedules one play, so { 0, 0.5 } plays the win sound twice.
            Invoke("PlaySoundWinInvoke", delay);
        }
    }

    protected void PlaySoundWinInvoke()
    {
        AudioUtil.PlaySoundEffect(soundWin);
    }

    // the offers after a lost race; none on the guide level
    public void ShowViewAfterLose(LevelInfo levelInfo)
    {
        EnableAllButton();
        if (!levelInfo.IsGuideLevel)
        {
            AfterLoseController.Create(parentPan, itemHero);
        }
    }

    public void UpdateRecord(bool isUpdateScore)
    {
        float record = GameSettings.GetLevelRecord(LevelInfoModel.GetSelected().Id);
        // A record below zero means none is stored and leaves the label empty.
        labelRecord.text = record < 0f ? string.Empty : string.Format(i18n.GetString(323), Utils.ConvertTime2String(record));
        labelNewRecord.gameObject.SetActive(isUpdateScore);
    }

    // a won race takes its award, a lost one goes to the upgrade
    public void UpdateResult(bool isPass, string desc, string condition)
    {
        imgTitle.spriteName = isPass ? "title_win" : "title_lose";
        labelDesc.text = desc;
        labelCondition.text = condition;
        btnGetAward.gameObject.SetActive(isPass);
        btnUpgrade.gameObject.SetActive(!isPass);
        // All four buttons stay disabled until the animation ends and EnableAllButton runs.
        btnGetAward.Disabled();
        btnUpgrade.Disabled();
        btnSelectLevel.Disabled();
        btnRetry.Disabled();
        animationNotify.Invoke("ShowViewAfterResult", TIME_ANIMATION);
    }
}
