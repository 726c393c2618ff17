/*
 * Fills the service screen's title and contact texts; Start wires the back button to the delegate
 * its controller set in Awake.
 */
using UnityEngine;

public class ServiceView : AbstractView
{
    public TitleBarNormalWidget titleBar;
    public UILabel labelQQGroup;
    public UILabel labelContact;

    public UIEventListener.VoidDelegate delBack;

    void Awake()
    {
        titleBar.SetTitle(i18n.GetString(381));
        labelQQGroup.text = i18n.GetString(397);
        labelContact.text = i18n.GetString(401);
    }

    void Start()
    {
        titleBar.SetDelBack(delBack);
    }
}
