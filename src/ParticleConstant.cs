/*
 * Creates each named effect as an empty child of the given parent, named after the effect and
 * placed at the target's world position. Each method returns that object so the caller can move or
 * destroy it. ResetEffectLine moves an effect back onto its parent's position and does nothing for
 * null. ShowEffectWin returns its sound delays instead of the object.
 */
using UnityEngine;

// The particle effects are placeholders: a plain child of the parent, named after the effect, at its target.
public static class ParticleConstant
{
    private static GameObject ShowEffect(GameObject parent, string effect, Transform target)
    {
        // NGUITools.AddChild places the object under parent; its position is then set in world
        // space so it lands on the target whatever the parent's transform.
        GameObject obj = NGUITools.AddChild(parent);
        obj.name = effect;
        obj.transform.position = target.position;
        return obj;
    }

    public static GameObject ShowEffectUpgradeAssistant(GameObject parent, Transform target, UISprite sprite)
    {
        return ShowEffect(parent, "EffectUpgradeAssistant", target);
    }

    public static GameObject ShowEffectLine(GameObject parent, Transform target, UISprite sprite)
    {
        return ShowEffect(parent, "EffectLine", target);
    }

    public static GameObject ShowEffectUpgradePerformance01(GameObject parent, Transform target, UILabel label)
    {
        return ShowEffect(parent, "EffectUpgradePerformance01", target);
    }

    public static GameObject ShowEffectUpgradePerformance02(GameObject parent, Transform target, UILabel label)
    {
        return ShowEffect(parent, "EffectUpgradePerformance02", target);
    }

    public static void ResetEffectLine(GameObject parent, GameObject effect)
    {
        if (null != effect)
        {
            effect.transform.position = parent.transform.position;
        }
    }

    public static GameObject ShowEffectFocus(GameObject parent, Transform target, UIWidget widget)
    {
        return ShowEffect(parent, "EffectFocus", target);
    }

    // The win effect's three bursts: the delays of the sounds that go with them.
    public static float[] ShowEffectWin(GameObject parent, GameObject target)
    {
        ShowEffect(parent, "EffectWin", target.transform);
        // The caller plays the sounds at 0, 0.3 and 0.6 seconds; the effect object is not handed
        // back.
        return new float[] { 0f, 0.3f, 0.6f };
    }
}
