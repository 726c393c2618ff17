/*
 * Runs the level select screen. On Awake it builds one ItemChapterWidget page per chapter that has
 * levels, or on the battle scene a single page holding each race's battle level, and shifts the
 * page strip to the saved page. StartUpdateLevelPageIndex tweens the strip and blocks swiping
 * until the tween's time is up. ShowLevelDetail, ShowPanMain and MoveOut hide and show the main
 * panel. isPanMainShow, isMoving and isBattle together decide whether swiping and the arrow
 * buttons are allowed.
 */
using System.Collections.Generic;
using UnityEngine;

// the level select: a page of levels per chapter (on the battle scene one page of the battle's levels)
public class LevelView : AbstractView
{
    public const int PAGE_WIDTH = 960;
    private const float DURATION_PAGE = 0.3f;

    /// <summary>
    /// Set before this view wakes; Awake copies it to entryCurrent and resets it to 0, so it
    /// applies to one opening only, and Start shows the simple level guide only when it was 1.
    /// </summary>
    public static int entry;

    public GameObject panelRoot;
    public TitleBarInfoWidget titleBar;
    public GameObject panMain;
    public GameObject panChapterList;
    public ImageButtonWidget btnPrev;
    public ImageButtonWidget btnNext;
    public AudioClip soundContinue;

    public UIEventListener.VoidDelegate delSelectPrev;
    public UIEventListener.VoidDelegate delSelectNext;
    public UIEventListener.VoidDelegate delShowCarSelect;

    private readonly List<ItemChapterWidget> chapterList = new List<ItemChapterWidget>();
    private CommonController commonController;
    private int entryCurrent;
    private bool isBattle;
    private bool isMoving;
    private bool isChapterNewShow;
    private bool isPanMainShow = true;

    private void Awake()
    {
        entryCurrent = entry;
        entry = 0;
        isBattle = SceneConstant.Current == SceneConstant.SCENE_LEVEL_BATTLE;
        if (isBattle)
        {
            // One battle level per race, found by the race's match type; GetBattleLevel also ties
            // each race to the level it returns.
            LevelInfo[] levels = new LevelInfo[BattleInfoModel.RaceCount];
            for (int index = 0; index < levels.Length; index++)
            {
                levels[index] = LevelInfoModel.GetBattleLevel(BattleInfoModel.BattleInfo.raceList[index]);
            }
            chapterList.Add(ItemChapterWidget.Create(panChapterList, 0, 386, false, levels, ShowLevelDetail));
            return;
        }

        // a chapter just opened is the page shown
        if (!string.IsNullOrEmpty(GameSettings.ChapterNew))
        {
            // ChapterNew holds a chapter id as text, written by LevelInfoModel.UnlockNextLevel
            // when the next level opens a new locked chapter; that chapter's IdIndex becomes the
            // page to open.
            GameSettings.IndexLevelPage = LevelInfoModel.GetChapterInfoById(int.Parse(GameSettings.ChapterNew)).IdIndex;
        }
        // The page count is re-read each pass, and each GetPageArray call re-reads every level's
        // state.
        for (int page = 0; page < LevelInfoModel.GetLevelPageCount(); page++)
        {
            LevelInfo[] levels = LevelInfoModel.GetPageArray(page);
            ChapterInfo chapterInfo = levels[0].ChapterInfo;
            chapterList.Add(ItemChapterWidget.Create(panChapterList, page, chapterInfo.Id, chapterInfo.Locked, levels, ShowLevelDetail));
        }
        // The strip is shifted left by one page width per page, so page 2 gives x -1920.
        panChapterList.transform.localPosition = new Vector3(-GameSettings.IndexLevelPage * PAGE_WIDTH, 0f, 0f);
    }

    private void Start()
    {
        btnPrev.SetDelegate(delSelectPrev);
        btnNext.SetDelegate(delSelectNext);
        UpdateButtons();

        if (entryCurrent == 1 && GuideConstant.NeedShowGuideSimpleLevel())
        {
            SimpleLevelGuide.Create(panelRoot, 0, this);
        }
    }

    public CommonController CommonController
    {
        set { commonController = value; }
    }

    // the pages may be swiped: not while they turn, under the new chapter alert or the level detail
    public bool IsMoveable
    {
        get { return !isBattle && !isMoving && !isChapterNewShow && isPanMainShow; }
    }

    public bool IsChapterNewShow
    {
        set { isChapterNewShow = value; }
    }

    // the battle scene's one page (the new chapter alert may come up there too)
    public ItemChapterWidget GetItemChapterWidget(int index)
    {
        return chapterList[isBattle ? 0 : index];
    }

    public ItemLevelWidget GetItemLevelWidget(int page, int index)
    {
        return chapterList[page].GetItemLevelWidget(index);
    }

    public void SetNeededController(AbstractController controller, CommonController commonController)
    {
        titleBar.SetNeededController(controller, commonController);
    }

    // the page of GameSettings.IndexLevelPage slides in from the side of direction (1 from the left), a swipe's distance already covered
    public void StartUpdateLevelPageIndex(int direction, int? distance)
    {
        Vector3 pos = new Vector3(-GameSettings.IndexLevelPage * PAGE_WIDTH, 0f, 0f);
        // The slide starts one page width away, less what a swipe already covered and capped at a
        // page: a 300 swipe leaves 660 to tween, and no swipe leaves the full 960.
        int rest = PAGE_WIDTH - (distance.HasValue ? Mathf.Min(distance.Value, PAGE_WIDTH) : 0);
        // Direction 1, page 1 and 300 swiped start the strip at -960 - 660 = -1620, then tween it
        // to -960.
        panChapterList.transform.localPosition = pos - new Vector3(direction * rest, 0f, 0f);
        TweenPosition.Begin(panChapterList, DURATION_PAGE, pos);
        isMoving = true;
        UpdateButtons();
        // Invoke finds EndUpdateLevelPageIndex by its name, so renaming that method leaves
        // isMoving stuck true and swiping blocked.
        Invoke("EndUpdateLevelPageIndex", DURATION_PAGE);
    }

    protected void EndUpdateLevelPageIndex()
    {
        isMoving = false;
    }

    private void UpdateButtons()
    {
        bool show = isPanMainShow && !isBattle;
        // Arrows show only on the main panel outside battle and never past the first or last page:
        // with 5 pages, next hides on page 4.
        btnPrev.gameObject.SetActive(show && GameSettings.IndexLevelPage > 0);
        btnNext.gameObject.SetActive(show && GameSettings.IndexLevelPage < chapterList.Count - 1);
    }

    // while the main guide is due, the first race is the guide level's (on no page)
    public void CheckNeedShowGuideLevel()
    {
        if (!isBattle && GuideConstant.NeedShowGuideTwo())
        {
            ShowLevelDetail(LevelInfoData.datas[0]);
        }
    }

    private void ShowLevelDetail(GameObject button)
    {
        ShowLevelDetail(button.GetComponent<ItemLevelWidget>().LevelInfo);
    }

    private void ShowLevelDetail(LevelInfo levelInfo)
    {
        // A tap while the detail is already up is ignored, so a second detail cannot open over the
        // first.
        if (!isPanMainShow)
        {
            return;
        }
        // The level is stored as selected before the detail opens, which also drops any appointed
        // level, so GetSelected returns this one afterwards.
        LevelInfoModel.SetSelected(levelInfo);
        isPanMainShow = false;
        panMain.GetComponent<SwitchWidget>().Out();
        UpdateButtons();
        LevelDetailController.Create(levelInfo, delShowCarSelect);
    }

    // back from the level detail
    public void ShowPanMain()
    {
        isPanMainShow = true;
        panMain.GetComponent<SwitchWidget>().In();
        titleBar.GetComponent<SwitchWidget>().In();
        UpdateButtons();
    }

    public void MoveOut()
    {
        isPanMainShow = false;
        panMain.GetComponent<SwitchWidget>().Out();
        titleBar.GetComponent<SwitchWidget>().Out();
        UpdateButtons();
    }
}
