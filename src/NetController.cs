/*
 * Wraps the game's HTTP exchanges with its game-center server as coroutines on a MonoBehaviour.
 * Each public Request method starts an enumerator that builds the URL from SERVER_PRE plus an
 * InterfaceEnum name and optionally posts a fastJSON body. The enumerator waits for the response
 * and decodes it with the shared JSONParam settings. It stores the result in GameSettings or a
 * model object, then invokes the success or the failure delegate, whichever applies and is
 * non-null. Only the battle-info request shows a loading dialog, and OpenDialogLoading and
 * CloseDialogLoading hold it as a single reference.
 */
using System;
using System.Collections;
using fastJSON;
using UnityEngine;

public class NetController : MonoBehaviour {

    /// <summary>
    /// When concatenated with SERVER_PRE, a member's name becomes the last path segment of the
    /// request URL; for example, InterfaceEnum.ranking yields SERVER_PRE + "ranking". Renaming a
    /// member therefore changes the endpoint it reaches.
    /// </summary>
    private enum InterfaceEnum
    {
        msg,          //获取信息
        match,        //进行一次比赛
        race,         //获取比赛信息
        score,        //上传比赛成绩
        ranking,      //获取排名
        reward,       //领取安慰金
    }

    /// <summary>
    /// Every request appends its endpoint name directly to this value, so it must end with a slash.
    /// Because it is a public static field, other code can reassign it before a request starts.
    /// </summary>
    public static string SERVER_PRE = "http://203.0.113.10:9811/gamecenter/";

    #region begin----↓运输协议↓----Servlet--不同平台可以与外部通信的部分----

    //-------获取通知内容----
    public void RequestNoticeContent(Constant.VoidVoidDelegate delRequestSuccess, Constant.VoidVoidDelegate delRequestFail)
    {
        StartCoroutine(RequestNoticeContentEnumerator(delRequestSuccess, delRequestFail));
    }
    /// <summary>
    /// This is a plain GET with no body. A failed decode only leaves GameSettings.NoticeContent
    /// unchanged, because the success delegate still runs whenever the transfer reported no error.
    /// </summary>
    private IEnumerator RequestNoticeContentEnumerator(Constant.VoidVoidDelegate delRequestSuccess, Constant.VoidVoidDelegate delRequestFail)
    {
        WWW www = new WWW(SERVER_PRE + InterfaceEnum.msg);
        yield return www;
        if (null == www.error)
        {
            EntityMessage response = null;
            try
            {
                // Any decode exception is swallowed here and leaves response null, which the
                // following check treats as no content.
                response = JSON.ToObject<EntityMessage>(Utils.ConvertBytes2String(www.bytes, true), JSONParam);
            }
            catch (Exception) {}
            if (null != response)
            {
                GameSettings.NoticeContent = response.content;
            }
            if (null != delRequestSuccess)
            {
                delRequestSuccess();
            }
        }
        else
        {
            Debug.Log("request NoticeContent fail : " + www.error);
            if (null != delRequestFail)
            {
                delRequestFail();
            }
        }

    }

    //-------(1次比赛结束时)获取の排名配置信息(参加比赛的人)----
    public void RequestBattleInfo(AbstractController parentController, Constant.VoidVoidDelegate delRequestSuccess, Constant.VoidVoidDelegate delRequestFail)
    {
        // The dialog is opened before the coroutine starts and closed as soon as the response
        // arrives, before any branching. It therefore disappears on success, on decode failure and
        // on network error alike.
        OpenDialogLoading(parentController, i18n.GetString(753));
        StartCoroutine(RequestBattleInfoEnumerator(delRequestSuccess, delRequestFail));
    }
    private IEnumerator RequestBattleInfoEnumerator(Constant.VoidVoidDelegate delRequestSuccess, Constant.VoidVoidDelegate delRequestFail)
    {
        WWW www = new WWW(SERVER_PRE + InterfaceEnum.match);
        yield return www;
        CloseDialogLoading();
        if (null == www.error)
        {
            EntityBattleInfo response = null;
            try
            {
                response = JSON.ToObject<EntityBattleInfo>(Utils.ConvertBytes2String(www.bytes, true), JSONParam);
            }
            catch (Exception) { }
            if (null != response)
            {
                // Init is called on the decoded object before it is stored in
                // GameSettings.BattleInfo and before the success delegate runs.
                response.Init();
                GameSettings.BattleInfo = response;
                if (null != delRequestSuccess)
                {
                    delRequestSuccess();
                }
            }
            else
            {
                // A transfer that succeeded but could not be decoded is reported to the caller as
                // a failure, just like a network error.
                if (null != delRequestFail)
                {
                    delRequestFail();
                }
            }
        }
        else
        {
            Debug.Log("request BattleInfo fail : " + www.error);
            if (null != delRequestFail)
            {
                delRequestFail();
            }
        }
    }

    //-------(game开始时)获取の赛车信息(ai玩家含车)----
    public void RequestRaceInfo(Constant.VoidVoidDelegate delRequestSuccess, Constant.VoidVoidDelegate delRequestFail)
    {
        StartCoroutine(RequestRaceInfoEnumerator(delRequestSuccess, delRequestFail));
    }
    private IEnumerator RequestRaceInfoEnumerator(Constant.VoidVoidDelegate delRequestSuccess, Constant.VoidVoidDelegate delRequestFail)
    {
        // LevelInfoModel.GetSelected() must return a level whose RaceOfBattleInfo is set, and
        // CarInfoModel.GetSelected() must return a car. Otherwise this line throws before any
        // request is sent, and neither delegate is called.
        RequestRace request = new RequestRace(GameSettings.UserId, GameSettings.LastBattleId, LevelInfoModel.GetSelected().RaceOfBattleInfo.matchType, CarInfoModel.GetSelected().ClassType);
        string param = JSON.ToJSON(request, JSONParam);
        // Passing a body makes WWW send a POST. The msg and match requests use the bodyless
        // constructor, so they are GETs.
        WWW www = new WWW(SERVER_PRE + InterfaceEnum.race, Utils.ConvertString2Bytes(param, true));
        yield return www;
        if (null == www.error)
        {
            ResponseRace response = null;
            try
            {
                response = JSON.ToObject<ResponseRace>(Utils.ConvertBytes2String(www.bytes, true), JSONParam);
            }
            catch (Exception) { }
            if (null != response)
            {
                // The server's AI entries become the selected level's player list before success
                // is reported, so the success handler can already read that list.
                LevelInfoModel.GetSelected().CreatePlayerList4Battle(response.aiArray);
                if (null != delRequestSuccess)
                {
                    delRequestSuccess();
                }
            }
            else
            {
                if (null != delRequestFail)
                {
                    delRequestFail();
                }
            }
        }
        else
        {
            Debug.Log("request RaceInfo fail : " + www.error);
            if (null != delRequestFail)
            {
                delRequestFail();
            }
        }
    }

    //-------(game结束时)上传比赛数据,获取玩家の比赛信息----
    public void RequestUploadResult(Constant.VoidObjDelegate delRequestSuccess, Constant.VoidVoidDelegate delRequestFail, int score, int time)
    {
        StartCoroutine(RequestUploadResultEnumerator(delRequestSuccess, delRequestFail, score, time));
    }
    private IEnumerator RequestUploadResultEnumerator(Constant.VoidObjDelegate delRequestSuccess, Constant.VoidVoidDelegate delRequestFail, int score, int time)
    {
        RequestUploadResult request = new RequestUploadResult();
        request.matchId = GameSettings.LastBattleId;
        request.matchType = LevelInfoModel.GetSelected().RaceOfBattleInfo.matchType;
        // GetHeadInfoByName must find an entry for GameSettings.HeroHead, because its Id is read
        // without a null check.
        request.user = new EntityUserInfo(GameSettings.UserId, GameSettings.HeroName, HeadInfoModel.GetHeadInfoByName(GameSettings.HeroHead).Id);
        request.car = new EntityCarInfo(CarInfoModel.GetSelected());
        request.score = score;
        request.time = time;
        string param = JSON.ToJSON(request, JSONParam);
        WWW www = new WWW(SERVER_PRE + InterfaceEnum.score, Utils.ConvertString2Bytes(param, true));
        yield return www;
        if (null == www.error)
        {
            ResponseUploadResult response = null;
            try
            {
                response = JSON.ToObject<ResponseUploadResult>(Utils.ConvertBytes2String(www.bytes, true), JSONParam);
            }
            catch (Exception) { }
            if (null != response)
            {
                //ユーザーIDが获取されていない場合、サーバー側から転送されてきたユーザーIDをuserIdにして記録保存する。
                if (response.userId.HasValue)
                {
                    GameSettings.UserId = response.userId.Value;
                }
                if (null != delRequestSuccess)
                {
                    // The whole decoded response is passed on as an object, so the handler has to
                    // cast it back to ResponseUploadResult to read it.
                    delRequestSuccess(response);
                }
            }
            else
            {
                if (null != delRequestFail)
                {
                    delRequestFail();
                }
            }
        }
        else
        {
            Debug.Log("request UploadResult fail : " + www.error);
            if (null != delRequestFail)
            {
                delRequestFail();
            }
        }
    }

    //-------(游戏结束的时候)参照游戏最终の排名权----
    public void RequestRankInfo(Constant.VoidObjDelegate delRequestSuccess, Constant.VoidVoidDelegate delRequestFail, EntityRaceInfo raceInfo)
    {
        StartCoroutine(RequestRankInfoEnumerator(delRequestSuccess, delRequestFail, raceInfo));
    }
    private IEnumerator RequestRankInfoEnumerator(Constant.VoidObjDelegate delRequestSuccess, Constant.VoidVoidDelegate delRequestFail, EntityRaceInfo raceInfo)
    {
        // The match type here comes from the caller's raceInfo, whereas the race and score
        // requests read it from the selected level.
        RequestRank request = new RequestRank(GameSettings.LastBattleId, raceInfo.matchType, GameSettings.UserId);
        string param = JSON.ToJSON(request, JSONParam);
        WWW www = new WWW(SERVER_PRE + InterfaceEnum.ranking, Utils.ConvertString2Bytes(param, true));
        yield return www;
        if (null == www.error)
        {
            ResponseRank response = null;
            try
            {
                response = JSON.ToObject<ResponseRank>(Utils.ConvertBytes2String(www.bytes, true), JSONParam);
            }
            catch (Exception) { }
            if (null != response)
            {
                if (null != delRequestSuccess)
                {
                    delRequestSuccess(response);
                }
            }
            else
            {
                if (null != delRequestFail)
                {
                    delRequestFail();
                }
            }
        }
        else
        {
            Debug.Log("request RankInfo fail : " + www.error);
            if (null != delRequestFail)
            {
                delRequestFail();
            }
        }
    }

    //-------(游戏结束的时候)获取安慰金----
    public void RequestRewardInfo(Constant.VoidVoidDelegate delRequestSuccess, Constant.VoidVoidDelegate delRequestFail)
    {
        StartCoroutine(RequestRewardInfoEnumerator(delRequestSuccess, delRequestFail));
    }
    private IEnumerator RequestRewardInfoEnumerator(Constant.VoidVoidDelegate delRequestSuccess, Constant.VoidVoidDelegate delRequestFail)
    {
        RequestReward request = new RequestReward(GameSettings.UserId);
        string param = JSON.ToJSON(request, JSONParam);
        WWW www = new WWW(SERVER_PRE + InterfaceEnum.reward, Utils.ConvertString2Bytes(param, true));
        yield return www;
        if (null == www.error)
        {
            ResponseReward response = null;
            try
            {
                response = JSON.ToObject<ResponseReward>(Utils.ConvertBytes2String(www.bytes, true), JSONParam);
            }
            catch (Exception) { Debug.Log("Exception"); }
            if (null != response)
            {
                // The reward is added to GameSettings before the success delegate runs, so the
                // handler already sees the updated state.
                GameSettings.AppendBattleReward(response);
                if (null != delRequestSuccess)
                {
                    delRequestSuccess();
                }
            }
            else
            {
                if (null != delRequestFail)
                {
                    delRequestFail();
                }
            }
        }
        else
        {
            Debug.Log("request RewardInfo fail : " + www.error);
            if (null != delRequestFail)
            {
                delRequestFail();
            }
        }
    }

    #endregion--End-- 运输协议 Servlet--不同平台可以与外部通信的部分-----

    //ローディング画面の制御
    private DialogLoadingController dialogLoading;
    /// <summary>
    /// Closing any previous dialog first keeps at most one loading dialog referenced. Without it,
    /// overwriting dialogLoading would leave the old dialog open with nothing left to close it.
    /// </summary>
    private void OpenDialogLoading(AbstractController parentController, string content)
    {
        CloseDialogLoading();
        dialogLoading = ComponentConstant.CreateDialogLoading(SceneConstant.CommonController, null, parentController, content, true);
    }
    /// <summary>
    /// When no dialog is open this does nothing. Clearing the field afterwards makes repeated calls
    /// harmless.
    /// </summary>
    private void CloseDialogLoading()
    {
        if (null != dialogLoading)
        {
            dialogLoading.Close();
            dialogLoading = null;
        }
    }

    //-------JSONのオプション設定（変数名をキー:valueに変える）----
    private static JSONParameters jsonParam;
    /// <summary>
    /// The parameters are created lazily on first access and then shared by every serialization and
    /// deserialization in this class, so changing a setting affects all requests. Setting
    /// UseExtensions to false stops fastJSON from writing its type-extension fields such as $type.
    /// The JSON then holds plain property names and values, and decoding relies on the generic type
    /// passed to ToObject.
    /// </summary>
    public static JSONParameters JSONParam
    {
        get
        {
            if (null == jsonParam)
            {
                jsonParam = new JSONParameters();
                jsonParam.UseExtensions = false;
            }
            return jsonParam;
        }
    }


    //-------test用の示例----
    public class TestEntity
    {
        public int apkId { get; set; }
    }
}
