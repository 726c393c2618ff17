/*
 * Drives the battle result upload dialog as a chain of server calls. Start uploads the score and
 * time, success asks for the rank, and the rank picks the award and gift that are shown. The get
 * button requests the reward, then toasts the gift and removes the dialog. Any failure along the
 * chain switches the view to its fail state.
 */
using UnityEngine;

// after a better battle result: uploads it, shows the rank and its award, and gets the award from the server
public class ResultUploadController : AbstractController
{
    private ResultUploadView uploadView;
    private NetController netController;
    private LevelInfo levelInfo;
    private ItemPlayerResultWidget hero;
    private GiftInfo giftInfo;

    void Awake()
    {
        uploadView = GetComponent<ResultUploadView>();
        uploadView.delGet = GetReward;
        uploadView.delClose = Back;
        netController = gameObject.AddComponent<NetController>();
    }

    /// <summary>
    /// A time of 83.4567 s is uploaded as 83457 ms.
    /// </summary>
    void Start()
    {
        // the time in milliseconds: it parts equal scores
        netController.RequestUploadResult(UploadSuccess, uploadView.ShowFail, hero.Score, Mathf.RoundToInt(hero.Time * 1000f));
    }

    private void UploadSuccess(object response)
    {
        netController.RequestRankInfo(RankSuccess, uploadView.ShowFail, levelInfo.RaceOfBattleInfo);
    }

    private void RankSuccess(object response)
    {
        ResponseRank responseRank = (ResponseRank)response;
        BattleAwardInfo awardInfo = BattleAwardInfoModel.GetAwardInfoByRank(responseRank.rank);
        // The gift is kept so RewardSuccess can name it in the toast.
        giftInfo = awardInfo.GetGiftInfo(levelInfo.RaceOfBattleInfo.matchType);
        uploadView.ShowRank(responseRank.rank, responseRank.total, awardInfo, giftInfo);
    }

    private void GetReward(GameObject button)
    {
        uploadView.btnGet.Hide();
        netController.RequestRewardInfo(RewardSuccess, uploadView.ShowFail);
    }

    private void RewardSuccess()
    {
        ToastWidget.Toast(string.Format(i18n.GetString(758), giftInfo.Name));
        Remove();
    }

    /// <summary>
    /// levelInfo and hero are set after Instantiate has run Awake but before Start, which reads
    /// them.
    /// </summary>
    public static void Create(AbstractController parent, LevelInfo levelInfo, ItemPlayerResultWidget hero)
    {
        GameObject go = (GameObject)Instantiate(Resources.Load("Prefab/View/ViewResultUpload"));
        ResultUploadController controller = go.GetComponent<ResultUploadController>();
        controller.levelInfo = levelInfo;
        controller.hero = hero;
        parent.PushView(controller);
    }
}
