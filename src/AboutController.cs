/*
 * Drives the About screen, whose controller and view sit on the same prefab. Create instantiates
 * that prefab and returns its controller. Awake hands the controller's handlers to the view's
 * delegate fields, and the view attaches them to its buttons in its own Start. ShowHint counts
 * rapid taps on the title and makes the view show a hint after enough of them.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class AboutController : AbstractController {

    private AboutView aboutView;

    /// <summary>
    /// Timestamp of the previous title tap in milliseconds, compared against the next tap.
    /// </summary>
    private double lastClickTime;
    private double clickTime;
    private int clickCount;

	void Awake () {
        aboutView = GetComponent<AboutView>();

        // Unity runs every Awake before any Start, so these delegates are set before
        // AboutView.Start binds them to buttons.
        aboutView.delBack = Back;
        aboutView.delShowHint = ShowHint;
        aboutView.delFeedback = Feedback;
        aboutView.delOpenURL = OpenURL;

	}

	void Start () {	
	
	}

    public override void Back(GameObject button)
    {
        this.Remove();
    }

    private void ShowHint(GameObject button)
    {
        DateTime now = DateTime.Now;
        // Converts the current tick count to milliseconds so taps can be compared in the same unit
        // as the 500 ms window.
        clickTime = (new TimeSpan(now.Ticks)).TotalMilliseconds;
        if (clickTime - lastClickTime < 500) {
            clickCount++;
        } else {
            // A gap of 500 ms or more restarts the count. From a fresh 0, ten more taps each under
            // 500 ms apart bring it to 10.
            clickCount = 0;
        }

        if (clickCount >= 10) {
            aboutView.SetHint("wander");
        }

        lastClickTime = clickTime;
    }

    private void Feedback(GameObject button)
    {
        PlatformUtil.ShowFeedBack();
    }

    private void OpenURL(GameObject button)
    {
        Application.OpenURL("http://" + Constant.VAL_HOMEPAGE);
    }

    public static AbstractController Create()
    {
        GameObject viewAbout = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/View/ViewAbout"));

        return viewAbout.GetComponent<AboutController>();
    }
}
