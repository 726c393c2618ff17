/*
 * Controller for the help screen. Create instantiates the ViewHelp prefab from Resources and
 * returns its HelpController, whose Awake hands its Back handler to the HelpView on the same
 * object; Back removes the screen.
 */
using UnityEngine;

public class HelpController : AbstractController
{
	///////////////////////////////////////////////////////////////////////////
	// Variable
	
	private HelpView helpView;
	
	///////////////////////////////////////////////////////////////////////////
	// Constructor
	
	public HelpController ()
	{
	}
	
	///////////////////////////////////////////////////////////////////////////
	// Unity3D

	new private void Awake()
	{
		helpView = GetComponent<HelpView>();
		// HelpView reads delBack only in its Start, which runs after this Awake, so the title bar
		// gets this handler.
		helpView.delBack = Back;
	}
	
	// Use this for initialization
	new private void Start ()
	{
	}
	
	///////////////////////////////////////////////////////////////////////////
	// Event

	public override void Back(GameObject button)
	{
		Remove();
	}

	///////////////////////////////////////////////////////////////////////////
	// Prefab

	public static AbstractController Create()
	{
		GameObject obj = (GameObject)Instantiate(
			Resources.Load(
			"Prefab/View/ViewHelp"));
		
		return obj.GetComponent<HelpController>();
	}
}
