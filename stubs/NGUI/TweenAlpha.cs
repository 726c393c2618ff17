// Stand-in for the NGUI plug-in: TweenAlpha, fades the UIRect (widget or panel) on its object.
public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    float mValue = 1f;

    UIRect rect { get { return GetComponent<UIRect>(); } }

    public float value
    {
        get { UIRect r = rect; return r != null ? r.alpha : mValue; }
        set { UIRect r = rect; if (r != null) r.alpha = value; else mValue = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished) { value = from + (to - from) * factor; }
}
