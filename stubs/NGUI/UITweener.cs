// Stand-in for the NGUI plug-in: UITweener, the base of the tweens, animated on the real (unscaled) clock, as with NGUI's default ignoreTimeScale.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public enum Method { Linear, EaseOut = 2 }

    public Method method = Method.Linear;
    public float duration = 1f;

    float mFactor = 0f;

    float amountPerDelta { get { return duration > 0f ? 1f / duration : 1000f; } }

    /// <summary>
    /// Unlike NGUI's UITweener, tweens here play once and forward only, with no delay, looping,
    /// animation curve or finished callback.
    /// </summary>
    void Update()
    {
        if (!enabled) return;
        mFactor += amountPerDelta * RealTime.deltaTime;
        if (duration == 0f || mFactor >= 1f)
        {
            mFactor = Mathf.Clamp01(mFactor);
            Sample(mFactor, true);
            enabled = false;
        }
        else Sample(mFactor, false);
    }

    public void Sample(float factor, bool isFinished)
    {
        float val = Mathf.Clamp01(factor);
        if (method == Method.EaseOut) val = Mathf.Sin(0.5f * Mathf.PI * val);
        OnUpdate(val, isFinished);
    }

    protected abstract void OnUpdate(float factor, bool isFinished);

    public static T Begin<T>(GameObject go, float duration) where T : UITweener
    {
        T comp = go.GetComponent<T>();
        if (comp == null) comp = go.AddComponent<T>();
        comp.mFactor = 0f;
        comp.duration = duration;
        comp.enabled = true;
        return comp;
    }
}
