/*
 * One-step tutorial for the result screen after a win. Init starts Step01 at once and calls
 * delInit 0.5 s later. Step01 highlights three named children of each normal treasure item; a tap
 * on one hides that item's guide, and once the view's all-opened callback fires, the guide waits 2
 * s, hides every item's guide, reports the end, marks it finished and removes itself.
 */
using UnityEngine;

public class SimpleResultWinGuide : AbstractGuide
{
	///////////////////////////////////////////////////////////////////////////
	// Variable
	
	private ResultAfterWinView view;
	private Constant.VoidVoidDelegate delInit;
	
	///////////////////////////////////////////////////////////////////////////
	// Constructor
	
	public SimpleResultWinGuide ()
	{
	}
	
	///////////////////////////////////////////////////////////////////////////
	// Init
	
	void Awake()
	{
		UMengConstant.CheckFirstIntoRewardGuide();
		// Fallback lookup through the UIRoot tag; Init overwrites view with the one passed to
		// Create.
		GameObject obj = GameObject.FindGameObjectWithTag("UIRoot");
		if (null != obj)
		{
			view = obj.GetComponent<ResultAfterWinView>();
		}
	}
	
	public void Init (
		ResultAfterWinView resultAfterWinView,
		Constant.VoidVoidDelegate delInit
	)
	{
		view = resultAfterWinView;
		this.delInit = delInit;
		
		InheritComponent(GetComponent<AbstractGuide>(), SkipSimple, AbstractGuide.StepEnum.reward.ToString());
		
		step = 0;
		guideList = new BetterList<Constant.VoidVoidDelegate>();
		guideList.Add(Step01);
		// Scheduled before Step01 runs, so delInit fires by method name 0.5 s after the guide is
		// shown.
		Invoke("InitInvoke", 0.5f);
		guideList[step]();
	}
	
	protected void InitInvoke()
	{
		delInit();
	}
	
	///////////////////////////////////////////////////////////////////////////
	// Function
	
	public static void Create(GameObject parent, int depth, 
		ResultAfterWinView resultAfterWinView, 
		Constant.VoidVoidDelegate delInit)
	{
		GameObject objGuide = AbstractGuide.CreateGuide(parent, depth);
		objGuide.AddComponent<SimpleResultWinGuide>();
		objGuide.GetComponent<SimpleResultWinGuide>().Init(
			resultAfterWinView,
			delInit);
	}
	
	///////////////////////////////////////////////////////////////////////////
	// Step
	
	private void Step01()
	{
		// With no view the step sets nothing up, so neither callback below is wired.
		if (null != view)
		{
			view.delNormalTreasureAllOpened = Step01Event01;
			foreach (ItemResultAwardTreasureWidget item in view.TreasureNormalList)
			{
				item.ShowGuide(
					new System.Collections.Generic.List<string>()
					{	
						"ImgTreasure",
						"ImgGet",
						"LabelItemGet"
					},
					mask.depth, 
					4,
					638,
					Step01Event02
				);
			}
		}
	}
	
	private void Step01Event01()
	{
		Invoke("Step01Event01Invoke", 2.0f);
	}

	protected void Step01Event01Invoke()
	{
		foreach (ItemResultAwardTreasureWidget item in view.TreasureNormalList)
		{
			// These names must match the list used in Step01 so the same children are
			// un-highlighted.
			item.HideGuide(
				new System.Collections.Generic.List<string>()
				{	
					"ImgTreasure",
					"ImgGet",
					"LabelItemGet"
				},
				mask.depth
			);
		}
		
		NextStep();
		
		UMengConstant.CheckFirstEndRewardGuide();
		
		GuideConstant.FinishGuideSimpleResultWin();
		
		Remove();
	}
	
	private void Step01Event02(GameObject button)
	{
		// The tapped object is the guide overlay; its ItemGuideWidget's Obj2Guide leads back to
		// the treasure item being highlighted.
		ItemResultAwardTreasureWidget item = button.GetComponent<ItemGuideWidget>().Obj2Guide.GetComponent<ItemResultAwardTreasureWidget>();
		item.HideGuide(
			new System.Collections.Generic.List<string>()
			{	
				"ImgTreasure",
				"ImgGet",
				"LabelItemGet"
			},
			0
		);
		item.DelClick(button);
	}
}
