/*
 * Create builds the mask from the prefab, sets an optional click handler and starts the alpha
 * tween. A fading-out mask destroys itself when the tween ends. A fading-in mask stays until the
 * caller removes it.
 */
using UnityEngine;

// a full screen mask that fades (out from initAlpha, or in to it) over its life time
public class ItemMaskWidget : AbstractWidget
{
    private const float LIFE_TIME = 0.5f;

    public float LifeTime
    {
        get { return LIFE_TIME; }
    }

    public static ItemMaskWidget Create(GameObject parent, int initAlpha, UIEventListener.VoidDelegate del, bool isFadeIn)
    {
        GameObject go = (GameObject)Object.Instantiate(Resources.Load("Prefab/Component/ItemMask"));
        go.transform.parent = parent.transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        if (null != del)
        {
            UIEventListener.Get(go).onClick = del;
        }

        TweenAlpha tween = UITweener.Begin<TweenAlpha>(go, LIFE_TIME);
        // initAlpha is on a 0 to 255 scale; 128 gives 128 / 255, about 0.5.
        tween.from = isFadeIn ? 0f : initAlpha / 255f;
        tween.to = isFadeIn ? initAlpha / 255f : 0f;
        // Sets the start alpha at once, rather than waiting for the tween's first update.
        tween.value = tween.from;
        if (!isFadeIn)
        {
            Destroy(go, LIFE_TIME);
        }
        return go.GetComponent<ItemMaskWidget>();
    }
}
