using UnityEngine;

public class ResultView : AbstractView
{
    public UIEventListener.VoidDelegate delSuperGift;
    public UIEventListener.VoidDelegate delGetAward;
    public UIEventListener.VoidDelegate delUpgrade;
    public UIEventListener.VoidDelegate delSelectLevel;
    public UIEventListener.VoidDelegate delRetry;
    public UITexture mask;
    public GameObject parentPan;
    public UISprite imgTitle;
    public LabelButtonWidget btnSuperGift;
    public AbstractWidget btnGetAward;
    public AbstractWidget btnRetry;

    public ItemPlayerResultWidget ItemHero
    {
        get { throw new System.NotImplementedException(); }
    }

    public void AddPlayerResult(RaceRegister register, int index, int count, int heroIndex)
    {
        throw new System.NotImplementedException();
    }

    public void EnableAllButton()
    {
        throw new System.NotImplementedException();
    }

    public void Hide4Gift(GameObject button)
    {
        throw new System.NotImplementedException();
    }

    public void Show4Gift()
    {
        throw new System.NotImplementedException();
    }

    public void PlaySoundWin(float[] delays)
    {
        throw new System.NotImplementedException();
    }

    public void ShowViewAfterLose(LevelInfo levelInfo)
    {
        throw new System.NotImplementedException();
    }

    public void UpdateRecord(bool isUpdateScore)
    {
        throw new System.NotImplementedException();
    }

    public void UpdateResult(bool isPass, string desc, string condition)
    {
        throw new System.NotImplementedException();
    }
}
