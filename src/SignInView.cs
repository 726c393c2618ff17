/*
 * Sign-in dialog. Awake sets the localized title and button text; ShowItemSignIn builds seven day
 * items under panItem and wires the button either to sign in or, when no sign-in is needed, to
 * close under another label; MoveOut plays every scale-out tween and fades the view.
 */
using UnityEngine;

public class SignInView : AbstractView
{
    private ItemSignInWidget item2SignIn;

    public UIEventListener.VoidDelegate delSignIn;
    public UIEventListener.VoidDelegate delClose;
    public Constant.VoidVoidDelegate delAfterClose;

    // view
    public UILabel labelTitle;
    public GameObject panItem;

    // component
    public LabelButtonWidget btnSignIn;

    // tween
    public SwitchScaleWidget[] switchScaleArray;

    void Awake()
    {
        labelTitle.text = i18n.GetString(0);
        btnSignIn.SetLabel(i18n.GetString(3));
    }

    void Start()
    {
    }

    public ItemSignInWidget ShowItemSignIn(int signInCount, bool isNeedSignIn)
    {
        // Reset so a call that creates nothing returns null; if several days return a widget, the
        // last one is kept.
        item2SignIn = null;

        for (int i = 0; i < 7; i++)
        {
            ItemSignInWidget item = ItemSignInWidget.Create(panItem, i, delSignIn, signInCount, isNeedSignIn);
            if (null != item)
            {
                item2SignIn = item;
            }
        }

        if (isNeedSignIn)
        {
            btnSignIn.SetDelegate(delSignIn);
        }
        else
        {
            // The button is relabeled from text id 520 and now closes the dialog.
            btnSignIn.SetLabel(520);
            btnSignIn.SetDelegate(delClose); 
        }

        return item2SignIn;
    }

    public void UnableBtnSignIn()
    {
        btnSignIn.Remove();
    }

    public ItemSignInWidget Item2SignIn
    {
        get
        {
            return item2SignIn;
        }
    }

    public void MoveOut()
    {
        foreach (SwitchScaleWidget switchScale in switchScaleArray)
        {
            switchScale.Out();
        }

        // Fades the whole view from alpha 1 to 0 over 0.2 seconds with ease-out, alongside the
        // scale tweens.
        TweenAlpha tpAlpha = gameObject.AddComponent<TweenAlpha>();
        tpAlpha.from = 1;
        tpAlpha.to = 0;
        tpAlpha.duration = 0.2f;
        tpAlpha.method = UITweener.Method.EaseOut;
    }
}
