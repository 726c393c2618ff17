/*
 * Forwards ShowViewAfterResult to the ResultController on the UIRoot-tagged object found at Start.
 */
using UnityEngine;

public class ResultAnimationNotify : MonoBehaviour
{
	private GameObject uiRoot;

	

	private void Start()
	{
		uiRoot = GameObject.FindGameObjectWithTag("UIRoot");
	}

	public void ShowViewAfterResult()
	{
		uiRoot.GetComponent<ResultController>().ShowViewAfterResult();
	}
}
