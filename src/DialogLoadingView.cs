/*
 * View half of the loading panel. It stores the opening controller and the closeAble flag, shows
 * the message, routes mask clicks to delClose and spins the loading icon. It uses the same scale
 * and fade-out handling as the common dialog.
 */
using UnityEngine;

public class DialogLoadingView : AbstractView 
{
    private CommonController commonController;
    private bool closeAble;
    private bool scaleAble = true;      //正在moving过程中，减少能部分机能.

    //---------------------------------------
    public GameObject mask;
	public GameObject panMain;
    public UILabel content;
    public UISprite iconLoading;

    public UIEventListener.VoidDelegate delClose;
    //---------------------------------------

    public void Init(CommonController commonController, string msg, bool closeAble)
    {
        this.commonController = commonController;
        this.closeAble = closeAble;
        
        content.text = msg;

        if (Time.timeScale < 1)
        {
            DisableScale();
        }
    }

	// Use this for initialization
	void Start () 
	{
        // delClose is set by the controller's Awake, which runs before Start, so the mask gets the
        // controller's Cancel handler.
        UIEventListener.Get(mask).onClick = delClose;
	}

    public void DisableScale()
    {
        panMain.GetComponent<SwitchScaleWidget>().scaleAble = false;
        scaleAble = false;
    }

    void FixedUpdate()
    {
        // Rotates one degree per physics step, clockwise. At a 0.02 s fixed step that is 50
        // degrees per second, and it stops while the time scale is 0.
        iconLoading.gameObject.transform.Rotate(0, 0, -1);
    }

    public void MoveOut()
    {
        panMain.GetComponent<SwitchScaleWidget>().Out();

        TweenAlpha tweenAlpha = gameObject.AddComponent<TweenAlpha>();
        tweenAlpha.from = 1f;
        tweenAlpha.to = 0f;
        tweenAlpha.duration = 0.2f;
        tweenAlpha.method = UITweener.Method.EaseOut;
    }

    #region 自propertyの導坛

    public CommonController CommonController
    {
        get
        {
            return commonController;
        }
    }

    public bool ScaleAble
    {
        get
        {
            return scaleAble;
        }
    }

    /// <summary>
    /// Checked by the controller's Cancel; false makes Back and mask clicks do nothing.
    /// </summary>
    public bool CloseAble
    {
        get
        {
            return closeAble;
        }
    }

    #endregion

}
