using UnityEngine;

public class AboutView : AbstractView {

    public TitleBarNormalWidget titleBar;
    public LabelButtonWidget btnFeedback;
    public GameObject btnTitle;

    public UIEventListener.VoidDelegate delBack;
    public UIEventListener.VoidDelegate delShowHint;
    public UIEventListener.VoidDelegate delFeedback;
    public UIEventListener.VoidDelegate delOpenURL;

    public UILabel labelVer;
    public UILabel labelQQGroup;
    public UILabel labelWeChat;
    public UILabel labelSinaWeibo;
    public UILabel labelTXWeibo;
    public UILabel labelContact;
    public UILabel labelHomepage;
    public UILabel labelCopyright;

	void Awake () {
        titleBar.SetTitle(i18n.GetString(396));
        labelQQGroup.text = i18n.GetString(397);
        labelWeChat.text = i18n.GetString(398);
        labelSinaWeibo.text = i18n.GetString(399);
        labelTXWeibo.text = i18n.GetString(400);
        labelContact.text = i18n.GetString(401);
        labelHomepage.text = i18n.GetString(402);
        labelCopyright.text = i18n.GetString(403);
	}

	void Start () {
        titleBar.SetDelBack(delBack);
        // Taps on the title go to the controller's tap counter, which can trigger SetHint.
        UIEventListener.Get(btnTitle).onClick = delShowHint;
        btnFeedback.SetDelegate(delFeedback);
        // The homepage label is itself the clickable target for opening the site.
        UIEventListener.Get(labelHomepage.gameObject).onClick = delOpenURL;
	}

    public void SetHint(string hint)
    {
        // Setting the colour to white marks the label as already changed. Later calls, such as
        // further rapid taps after the tenth, leave it alone.
        if (labelCopyright.color != new Color(1f, 1f, 1f)) {
            labelCopyright.text = hint;
            labelCopyright.color = new Color(1f, 1f, 1f);
        }
    }

}
