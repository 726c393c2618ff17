/*
 * One-step tutorial for the car equip screen. Create builds the guide object and calls Init, which
 * registers the only step and runs it at once. The step prints a chat line, then after the chat's
 * duration waits for a tap on the mask, which reports the end, marks the guide finished and
 * removes it.
 */
using UnityEngine;

public class SimpleCarEquipGuide : AbstractGuide
{
	///////////////////////////////////////////////////////////////////////////
	// Constructor
	
	public SimpleCarEquipGuide ()
	{
	}
	
	///////////////////////////////////////////////////////////////////////////
	// Init
	
	void Awake()
	{
		UMengConstant.CheckFirstIntoEquipGuide();
	}
	
	public void Init (
		CarEquipView carEquipView)
	{
		// Passes the base guide component, SkipSimple and the equip step name.
		InheritComponent(GetComponent<AbstractGuide>(), SkipSimple, AbstractGuide.StepEnum.equip.ToString());
		
		step = 0;
		guideList = new BetterList<Constant.VoidVoidDelegate>();
		guideList.Add(Step01);
		guideList[step]();
	}
	
	///////////////////////////////////////////////////////////////////////////
	// Function
	
	public static void Create(GameObject parent, int depth, CarEquipView carEquipView)
	{
		GameObject objGuide = AbstractGuide.CreateGuide(parent, depth);
		objGuide.AddComponent<SimpleCarEquipGuide>();
		objGuide.GetComponent<SimpleCarEquipGuide>().Init(
			carEquipView);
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
			i18n.GetString(672)
		);
		
		// Invoke looks the method up by name, so renaming Step01Invoke breaks this call without a
		// compile error.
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
		UMengConstant.CheckFirstEndEquipGuide();
		
		GuideConstant.FinishGuideSimpleCarEquip();
		
		Remove();
	}
}
