/*
 * Four-step tutorial for the main screen driven by guideList. Step01 chats, then points at the
 * assistant button; Step02 recreates the assistant at the middle bottom, chats, then highlights
 * the next-level panel and points at the upgrade button of the AssistantUpgradeView; Step03 points
 * at the title bar back button; Step04 moves the assistant back to the left bottom, chats and
 * waits for a tap on the mask. That tap reports the end of this guide and of the whole tutorial,
 * marks it finished, re-enables the primary view, refreshes its task count and removes the guide.
 */
using UnityEngine;

public class SimpleMainGuide : AbstractGuide
{
	///////////////////////////////////////////////////////////////////////////
	// Variable
	
	private PrimaryView primaryView;
	private AssistantUpgradeView assistantUpgradeView;
	
	///////////////////////////////////////////////////////////////////////////
	// Constructor
	
	public SimpleMainGuide ()
	{
	}
	
	///////////////////////////////////////////////////////////////////////////
	// Init
	
	void Awake()
	{
		UMengConstant.CheckFirstIntoMainGuide();
	}
	
	public void Init (
		PrimaryView primaryView)
	{
		this.primaryView = primaryView;
		
		InheritComponent(GetComponent<AbstractGuide>(), SkipSimple, AbstractGuide.StepEnum.main.ToString());
		
		step = 0;
		guideList = new BetterList<Constant.VoidVoidDelegate>();
		guideList.Add(Step01);
		guideList.Add(Step02);
		guideList.Add(Step03);
		guideList.Add(Step04);
		guideList[step]();
	}
	
	///////////////////////////////////////////////////////////////////////////
	// Function
	
	public static void Create(GameObject parent, int depth, PrimaryView primaryView)
	{
		GameObject objGuide = AbstractGuide.CreateGuide(parent, depth);
		objGuide.AddComponent<SimpleMainGuide>();
		objGuide.GetComponent<SimpleMainGuide>().Init(
			primaryView);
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
			i18n.GetString(673)
		);
		
		Invoke("Step01Invoke", time);
		
		SpeedUpChatMsg("Step01Invoke");
	}
	
	protected void Step01Invoke()
	{
		primaryView.btnAssistant.ShowGuide(null, mask.depth, 
			3, 686, Step01Event,
			new Vector3[] 
			{
				new Vector3(-60, 0, 0),
				new Vector3(-60, 0, 0)
			}
		);
	}
	
	private void Step01Event(GameObject button)
	{
		primaryView.btnAssistant.HideGuide(null, mask.depth);
		primaryView.btnAssistant.DelClick(button);
		
		NextStep();
	}
	
	private void Step02()
	{
		// The existing widget sits at the left bottom; it is removed so a new one can be created
		// at the middle bottom position.
		if (null != assistantWidget)
		{
			assistantWidget.Remove();
		}
		
		assistantWidget = ItemAssistantWidget.Create(
			gameObject, 
			mask.depth, 
			ItemAssistantWidget.POS_MIDDLE_BOTTOM,
			string.Empty,
			true,
			null
		);
		
		float time = assistantWidget.PrintChat(
			i18n.GetString(674),
			true
		);
		
		Invoke("Step02Invoke", time);
		
		SpeedUpChatMsg("Step02Invoke");
	}
	
	protected void Step02Invoke()
	{
		// Read when this method runs, after the chat delay, so ObjAssistantUpgrade must exist by
		// then.
		assistantUpgradeView = primaryView.ObjAssistantUpgrade.GetComponent<AssistantUpgradeView>();
		// The panel gets a guide with null text and handler arguments, so taps on it are not wired
		// here; only the upgrade button's guide calls Step02Event.
		assistantUpgradeView.panLevelNext.GetComponent<AbstractWidget>().ShowGuide(null, mask.depth, 
			0, null, null);
		assistantUpgradeView.btnUpgrade.ShowGuide(null, mask.depth, 
			1, 684, Step02Event,
			new Vector3[]
			{
				new Vector3(-50, 0, 0),
				new Vector3(-44, 0, 0)
			}
		);
	}
	
	private void Step02Event(GameObject button)
	{
		// Both guides from Step02Invoke are hidden, panel first, before the button's DelClick gets
		// the tapped object.
		assistantUpgradeView.panLevelNext.GetComponent<AbstractWidget>().HideGuide(null, mask.depth);
		assistantUpgradeView.btnUpgrade.HideGuide(null, mask.depth);
		assistantUpgradeView.btnUpgrade.DelClick(button);
		
		NextStep();
	}
	
	private void Step03()
	{
		primaryView.titleBar.btnBack.ShowGuide(null, mask.depth, 
			4, 687, Step03Event,
			new Vector3[] 
			{
				new Vector3(13, -2, 0),
				new Vector3(13, 7, 0)
			}
		);
	}
	
	private void Step03Event(GameObject button)
	{
		primaryView.titleBar.btnBack.HideGuide(null, mask.depth);
		primaryView.titleBar.btnBack.DelClick(button);
		
		NextStep();
	}
	
	private void Step04()
	{
		// Removing and nulling first makes the following null check always create a new widget,
		// back at the left bottom.
		if (null != assistantWidget)
		{
			assistantWidget.Remove();
			assistantWidget = null;
		}
		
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
			i18n.GetString(675)
		);
		
		Invoke("Step04Invoke", time);
		
		SpeedUpChatMsg("Step04Invoke");
	}
	
	protected void Step04Invoke()
	{
		SetMaskDelegate(Step04Event);
		SetLabelTip(i18n.GetString(676));
	}
	
	private void Step04Event(GameObject button)
	{
		UMengConstant.CheckFirstEndMainGuide();
		UMengConstant.CheckFirstEndGuide();
		
		// Called before the finish flag and Remove; the rest of this method still runs after it.
		NextStep();
		
		GuideConstant.FinishGuideSimpleMain();
		primaryView.EnableView();
		primaryView.UpdateTaskCount();
		
		Remove();
	}
}
