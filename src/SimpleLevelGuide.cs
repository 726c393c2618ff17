/*
 * Three-step tutorial for the level screen: a chat line closed by a tap on the mask, then a
 * pointer on the level item at (0, 0), then a pointer on the choose button of the level detail
 * view. The last tap reports the end, marks the guide finished, hides that pointer and calls the
 * button's DelClick with the tapped object.
 */
using UnityEngine;

public class SimpleLevelGuide : AbstractGuide
{
	///////////////////////////////////////////////////////////////////////////
	// Variable
	
	private LevelView levelView;
	private LevelDetailView levelDetailView;

	///////////////////////////////////////////////////////////////////////////
	// Constructor
	
	public SimpleLevelGuide ()
	{
	}
	
	///////////////////////////////////////////////////////////////////////////
	// Init
	
	void Awake()
	{
		UMengConstant.CheckFirstIntoLevelGuide();
	}
	
	public void Init (
		LevelView levelView)
	{
		this.levelView = levelView;
		InheritComponent(GetComponent<AbstractGuide>(), SkipSimple, AbstractGuide.StepEnum.level.ToString());
		
		step = 0;
		guideList = new BetterList<Constant.VoidVoidDelegate>();
		guideList.Add(Step01);
		guideList.Add(Step02);
		guideList.Add(Step03);
		// Starts Step01 right away; Create calls Init straight after AddComponent, so on an active
		// object Awake has already reported the entry.
		guideList[step]();
	}
	
	///////////////////////////////////////////////////////////////////////////
	// Function
	
	public static void Create(GameObject parent, int depth, LevelView levelView)
	{
		GameObject objGuide = AbstractGuide.CreateGuide(parent, depth);
		objGuide.AddComponent<SimpleLevelGuide>();
		objGuide.GetComponent<SimpleLevelGuide>().Init(
			levelView);
	}
	
	///////////////////////////////////////////////////////////////////////////
	// Step
	
	private void Step01()
	{
		if (null == assistantWidget)
		{
			assistantWidget = ItemAssistantWidget.Create(
				gameObject, 
				mask.depth, 
				ItemAssistantWidget.POS_LEFT_BOTTOM,
				string.Empty,
				true,
				null
			);
		}
		
		float time = assistantWidget.PrintChat(
			i18n.GetString(666)
		);
		
		Invoke("Step01Invoke", time);
		
		SpeedUpChatMsg("Step01Invoke");
	}
	
	protected void Step01Invoke()
	{
		SetMaskDelegate(Step01Event);
		SetLabelTip(i18n.GetString(676));
	}
	
	private void Step01Event(GameObject button)
	{
		SetMaskDelegate(null);
		SetLabelTip(null);
		
		NextStep();
	}
	
	private void Step02()
	{
		if (null == assistantWidget)
		{
			assistantWidget = ItemAssistantWidget.Create(
				gameObject, 
				mask.depth, 
				ItemAssistantWidget.POS_LEFT_BOTTOM,
				string.Empty,
				true,
				null
			);
		}
		// Hides the chat bubble so only the pointer on the level item is shown.
		assistantWidget.HideChat();
		
		levelView.GetItemLevelWidget(0, 0).ShowGuide(null, mask.depth, 
			3, 643, Step02Event,
			new Vector3[] 
			{
				new Vector3(40, 0, 0),
				new Vector3(43, 0, 0)
			}
		);
	}
	
	private void Step02Event(GameObject button)
	{
		levelView.GetItemLevelWidget(0, 0).HideGuide(null, mask.depth);
		levelView.GetItemLevelWidget(0, 0).DelClick(button);
		
		// Waits 0.3 s before moving on; Step03 then searches for the detail view by tag, so that
		// view has to exist by then.
		Invoke("Step02EventInvoke", 0.3f);
	}
	
	protected void Step02EventInvoke()
	{
		NextStep();
	}
	
	private void Step03()
	{
		// Cached after the first lookup; if no object carries the ViewLevelDetail tag, the field
		// stays null.
		if (null == levelDetailView)
		{
			GameObject obj = GameObject.FindGameObjectWithTag("ViewLevelDetail");
			if (null != obj)
			{
				levelDetailView = obj.GetComponent<LevelDetailView>();
			}
		}
		
		if (null != assistantWidget)
		{
			// Dropping the reference along with the widget keeps later null checks accurate.
			assistantWidget.Remove();
			assistantWidget = null;
		}
		
		levelDetailView.btnChoose.ShowGuide(null, mask.depth, 
			2, 644, Step03Event);
	}
	
	private void Step03Event(GameObject button)
	{
		UMengConstant.CheckFirstEndLevelGuide();
		
		GuideConstant.FinishGuideSimpleLevel();
		
		levelDetailView.btnChoose.HideGuide(null, mask.depth);
		levelDetailView.btnChoose.DelClick(button);
	}
}
