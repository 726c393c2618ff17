/*
 * Runs the level-selection screen. Awake hands its page-turn and car-select handlers to the
 * LevelView, and Start pushes itself with PushView. Each frame it turns a horizontal touch or
 * mouse drag into a previous-page or next-page move. It shows a one-off alert when GameSettings
 * reports a new chapter and, on confirm, highlights a level in the current chapter widget. Create
 * instantiates the prefab and calls Init before Start runs, so commonController is already set
 * when Start passes it to the view.
 */
using System;
using UnityEngine;

public class LevelController : AbstractController
{
	private LevelView levelView;
	private string sceneNameCurrent;
	private float posClickXBegin;
	private float posClickXEnd;
	private float posMaxY;
	private bool isBegin;
	private CommonController commonController;
	private int chapterIdNew = -1;

	private void Awake()
	{
		levelView = GetComponent<LevelView>();
		levelView.delSelectPrev = this.SelectPrev;
		levelView.delSelectNext = this.SelectNext;
		levelView.delShowCarSelect = this.ShowCarSelect;

        // Presses at or above this height are ignored for swiping. Unity measures y from the
        // bottom, so on a 720-pixel screen only presses below y 600 count, which leaves out the
        // top sixth.
        posMaxY = 5f / 6f * Screen.height;
	}

    private void Start()
    {
        this.PushView(this);
        levelView.SetNeededController(this, commonController);
        LevelInfoModel.AppointedLevel = null;
        levelView.CheckNeedShowGuideLevel();
    }

    public override void Update()
    {
        base.Update();
        if (levelView.IsMoveable)
        {
            CheckUpdateLevelPageIndex();
        }
        else
        {
            // Clearing isBegin while the view cannot move means a press that began during that
            // time never records an end position.
            isBegin = false;
        }
        CheckChapterNew();
	}

	private void CheckUpdateLevelPageIndex()
	{
		if (Input.touchCount == 1)
		{
			if (Input.GetTouch(0).position.y < posMaxY)
			{
	            if (Input.GetTouch(0).phase == TouchPhase.Began)
	            {
	                posClickXBegin = Input.GetTouch(0).position.x;
					isBegin = true;
	            }
	            else if (Input.GetTouch(0).phase == TouchPhase.Ended)
	            {
	                if (isBegin)
	                {
	                    posClickXEnd = Input.GetTouch(0).position.x;
	                    isBegin = false;
	                }
	            }
			}
		}

        if (Input.GetMouseButton(0) && Input.mousePosition.y < posMaxY)
		{
            if (Input.GetMouseButtonDown(0))
            {
                posClickXBegin = Input.mousePosition.x;
				isBegin = true;
            }
		}
		else if (Input.GetMouseButtonUp(0))
		{
            if (isBegin)
            {
                posClickXEnd = Input.mousePosition.x;
                isBegin = false;
            }
		}

		// Zero means "no position" in both fields, so a swipe is judged only once a begin and an
		// end are both set. Both are cleared afterward, even when the drag was too short to turn a
		// page.
		if (posClickXBegin != 0 && posClickXEnd != 0)
		{
			float distance = Mathf.Abs(posClickXEnd - posClickXBegin);
	        if (distance > 100 * Constant.ratioWidth)
	        {
	            // Example with ratioWidth 1: a begin of 400 and an end of 200 give a distance of
	            // 200, which is over 100, and a leftward drag, so the next page opens unless the
	            // last page is showing.
	            if (posClickXEnd > posClickXBegin)
	            {
	                if (GameSettings.IndexLevelPage > 0)
	                {
	                    SelectPrevPage((int)distance);
	                }
	            }
	            else
	            {
	                if (GameSettings.IndexLevelPage < LevelInfoModel.GetLevelPageCount() - 1)
	                {
	                    SelectNextPage((int)distance);
	                }
	            }
	        }

	        posClickXBegin = 0;
	        posClickXEnd = 0;
		}
	}

	private void CheckChapterNew()
	{
		if (!string.IsNullOrEmpty(GameSettings.ChapterNew))
		{
			levelView.IsChapterNewShow = true;
			// chapterIdNew is used both as the chapter number and as the i18n id of its name. A
			// non-numeric setting makes Int32.Parse throw before the setting is cleared.
			chapterIdNew = Int32.Parse( GameSettings.ChapterNew );
			ComponentConstant.CreateAlert( commonController, this, string.Format( i18n.GetString(553), i18n.GetString(chapterIdNew) ), this.CheckChapterNewConfirm, this.CheckChapterNewCancel );
			// Clearing the setting keeps the alert from reopening on later frames.
			GameSettings.ChapterNew = null;
		}
	}

	private void CheckChapterNewConfirm( GameObject button )
	{
		if ( chapterIdNew >= 0 )
		{
			CheckLevelNew();
			levelView.IsChapterNewShow = false;
		}
	}

	private void CheckChapterNewCancel( GameObject button )
	{
		levelView.IsChapterNewShow = false;
	}

	private void CheckLevelNew()
	{
		ItemChapterWidget itemChapterWidget = levelView.GetItemChapterWidget( GameSettings.IndexLevelPage );
		itemChapterWidget.HighlightLevel();
	}

    private void SelectPrev(GameObject button)
    {
		SelectPrevPage(null);
    }

    private void SelectNext(GameObject button)
    {
		SelectNextPage(null);
    }

	/// <summary>
	/// Button presses pass null for distance, and swipes pass the drag length. The page index in
	/// GameSettings changes first, then the view moves with direction 1 here and -1 in
	/// SelectNextPage.
	/// </summary>
	private void SelectPrevPage(int? distance)
	{
		GameSettings.SubIndexLevelPage();
		levelView.StartUpdateLevelPageIndex(1, distance);
	}

	private void SelectNextPage(int? distance)
	{
		GameSettings.AddIndexLevelPage();
		levelView.StartUpdateLevelPageIndex(-1, distance);
	}

	private void ShowCarSelect(GameObject button)
	{
        UMengConstant.CheckFirstClickCar();
		AudioUtil.PlaySoundEffect( levelView.soundContinue );
        // Invoke finds the method by its name string, so renaming ShowCarSelectInvoke or
        // BackInvoke stops the scene change without any compile error.
        Invoke("ShowCarSelectInvoke", 0.01f);
	}

	protected void ShowCarSelectInvoke()
	{
		SceneConstant.ReplaceScene(this, (int)SceneEnum.H, (int)ViewMenuController.ViewIndexEnum.CAR_SELECT);
	}

	public void Init(CommonController controller)
	{
		commonController = controller;
		levelView.CommonController = controller;
		// Unity's bool conversion skips the call when no controller, or a destroyed one, was
		// passed.
		if (commonController)
		{
			commonController.HideCarView();
		}
	}

	public override void Back(GameObject button)
	{
		levelView.MoveOut();
		Invoke("BackInvoke", 0.1f);
	}

	protected void BackInvoke()
	{
		SceneConstant.ReplaceLastScene(this);
	}

	public static void Create(CommonController commonController)
	{
		GameObject obj = (GameObject)Instantiate(Resources.Load("Prefab/View/ViewLevel"));
		obj.GetComponent<LevelController>().Init(commonController);
	}
}
