/*
 * Four-step tutorial for the car screen, driven by guideList in Init and started from Step01.
 * Step01 shows two chat lines in turn, each closed by a tap on the mask; Step02 points at the
 * upgrade button; Step03 shows one more chat line closed by a tap; Step04 points at the
 * acceleration upgrade button in the CarUpgradeView. A click there reports the end, marks the
 * guide finished and removes it. Each chat step waits the time PrintChat returns before calling
 * its Invoke method by name.
 */
using UnityEngine;

public class SimpleCarGuide : AbstractGuide
{
	///////////////////////////////////////////////////////////////////////////
	// Variable
	
	private CarView carView;
	private CarUpgradeView carUpgradeView;
	
	/// <summary>
	/// Which entry of CHAT_MSG_ARRAY_STEP01 Step01 prints next; starts at 0.
	/// </summary>
	private int stepOf01;
	private static int[] CHAT_MSG_ARRAY_STEP01 = 
	{
		668,
		669,
	};
	
	/// <summary>
	/// Counts clicks on the acceleration upgrade button in Step04; reset to 0 there.
	/// </summary>
	private int stepOf04Accele;
	
	///////////////////////////////////////////////////////////////////////////
	// Constructor
	
	public SimpleCarGuide ()
	{
	}
	
	///////////////////////////////////////////////////////////////////////////
	// Init
	
	void Awake()
	{
		UMengConstant.CheckFirstIntoCarGuide();
	}
	
	public void Init (
		CarView carView)
	{
		this.carView = carView;
		InheritComponent(GetComponent<AbstractGuide>(), SkipSimple, AbstractGuide.StepEnum.car.ToString());
		
		step = 0;
		guideList = new BetterList<Constant.VoidVoidDelegate>();
		guideList.Add(Step01);
		guideList.Add(Step02);
		guideList.Add(Step03);
		guideList.Add(Step04);
		// Starts the first step right away.
		guideList[step]();
	}
	
	///////////////////////////////////////////////////////////////////////////
	// Function
	
	public static void Create(GameObject parent, int depth, CarView carView)
	{
		GameObject objGuide = AbstractGuide.CreateGuide(parent, depth);
		objGuide.AddComponent<SimpleCarGuide>();
		objGuide.GetComponent<SimpleCarGuide>().Init(
			carView);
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
			i18n.GetString(CHAT_MSG_ARRAY_STEP01[stepOf01]),
			true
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
		// Trace with two messages: the first tap makes it 1 and Step01 prints the second line; the
		// second tap makes it 2, equal to the length, so the guide moves on.
		stepOf01++;
		
		// Clears the tap handler and tip before the next line prints; Step01Invoke sets them again
		// once that chat has played.
		SetMaskDelegate(null);
		SetLabelTip(null);
		
		if (stepOf01 >= CHAT_MSG_ARRAY_STEP01.Length)
		{
			NextStep();
		}
		
		else
		{
			Step01();
		}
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
		
		float time = assistantWidget.PrintChat(
			i18n.GetString(670)
		);
		
		Invoke("Step02Invoke", time);
		
		SpeedUpChatMsg("Step02Invoke");
	}
	
	protected void Step02Invoke()
	{
		carView.btnUpgrade.ShowGuide(null, mask.depth, 
			2, 684, Step02Event);
	}
	
	private void Step02Event(GameObject button)
	{
		carView.EnableView();
		carView.btnUpgrade.HideGuide(null, mask.depth);
		carView.btnUpgrade.DelClick(button);
		
		NextStep();
	}
	
	private void Step03()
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
			i18n.GetString(671)
		);
		
		Invoke("Step03Invoke", time);
		
		SpeedUpChatMsg("Step03Invoke");
	}
	
	protected void Step03Invoke()
	{
		SetMaskDelegate(Step03Event);
		SetLabelTip(i18n.GetString(676));
	}
	
	private void Step03Event(GameObject button)
	{
		SetMaskDelegate(null);
		SetLabelTip(null);
		
		NextStep();
	}
	
	private void Step04()
	{
		// Looked up when this step starts, after the upgrade button was tapped in Step02.
		carUpgradeView = carView.ObjCarUpgrade.GetComponent<CarUpgradeView>();
		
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
		
		assistantWidget.HideChat();
		
		stepOf04Accele = 0;
		carUpgradeView.itemAccele.btnUpgrade.ShowGuide(null, mask.depth, 
			3, 685, Step04Event01,
			new Vector3[] 
			{
				new Vector3(-60, 0, 0),
				new Vector3(-64, 0, 0)
			}
		);
	}
	
	private void Step04Event01(GameObject button)
	{
		carUpgradeView.itemAccele.btnUpgrade.DelClick(button);
		stepOf04Accele++;
		
		// The threshold is 1, so the first click already hides the guide and finishes.
		if (stepOf04Accele >= 1) 
		{
			carUpgradeView.itemAccele.btnUpgrade.HideGuide(null, mask.depth);
			Step04Event03();
		}
	}
	
	private void Step04Event03()
	{
		// Ends the guide only once at least one click has been counted.
		if (stepOf04Accele >= 1) 
		{
			UMengConstant.CheckFirstEndCarGuide();
			
			GuideConstant.FinishGuideSimpleCar();
			
			Remove();
		}
	}
}
