/*
 * Help screen view: Awake sets a localized title, and Start wires the back handler into the title
 * bar and creates one ItemQAWidget under itemGrid for each help index.
 */
using UnityEngine;

public class HelpView : AbstractView
{
	///////////////////////////////////////////////////////////////////////////
	// Variable
	
	public TitleBarNormalWidget titleBar;
	public GameObject itemGrid;
	
	public UIEventListener.VoidDelegate delBack;
	
	///////////////////////////////////////////////////////////////////////////
	// Constructor
	
	public HelpView ()
	{
	}
	
	///////////////////////////////////////////////////////////////////////////
	// Unity3D
	
	new private void Awake()
	{
		titleBar.SetTitle(i18n.GetString( 431 ));
	}
	
	// Use this for initialization
	new private void Start ()
	{
		titleBar.SetDelBack(delBack);
		
		// Creates indices 0 to 12, matching the positions in HelpInfoData.datas.
		for (int i = 0; i < HelpInfoData._ID_MAX; i++)
		{
			ItemQAWidget.Create(itemGrid, i);
		}
	}
}
