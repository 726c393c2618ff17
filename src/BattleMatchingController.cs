using UnityEngine;

// the matching before a battle race: asks the server for the opponents, shows them, then starts the race
public class BattleMatchingController : AbstractController
{
    private const float TIME_SHOW_PLAYERS = 2f;

    private BattleMatchingView matchingView;
    private UIEventListener.VoidDelegate delStart;

    void Awake()
    {
        matchingView = GetComponent<BattleMatchingView>();
        matchingView.delCancel = Back;
    }

    void Start()
    {
        PushView(this);
        gameObject.AddComponent<NetController>().RequestRaceInfo(RequestRaceInfoSuccess, matchingView.ShowFail);
    }

    private void RequestRaceInfoSuccess()
    {
        matchingView.ShowPlayers(LevelInfoModel.GetSelected());
        Invoke("StartInvoke", TIME_SHOW_PLAYERS);
    }

    protected void StartInvoke()
    {
        delStart(null);
    }

    // back to the equip screen
    public override void Back(GameObject button)
    {
        FindObjectOfType<CarView>().Hide4Battle();
        Remove();
    }

    public static void Create(UIEventListener.VoidDelegate del)
    {
        GameObject go = (GameObject)Instantiate(Resources.Load("Prefab/View/ViewBattleMatching"));
        go.GetComponent<BattleMatchingController>().delStart = del;
    }
}
