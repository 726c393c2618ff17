using UnityEngine;
using System;
using System.Collections.Generic;

public class AboutController : AbstractController {

    private AboutView aboutView;

    private double time01;
    private double time02;
    private int clickCount;

	void Awake () {
        aboutView = GetComponent<AboutView>();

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
        time02 = (new TimeSpan(now.Ticks)).TotalMilliseconds;
        if (time02 - time01 < 500) {
            clickCount++;
        } else {
            clickCount = 0;
        }

        if (clickCount >= 10) {
            aboutView.SetHint("wander");
        }

        time01 = time02;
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
