using UnityEngine;

public static class ParticleConstant
{
    public static GameObject ShowEffectUpgradeAssistant(GameObject parent, Transform target, UISprite sprite)
    {
        throw new System.NotImplementedException();
    }

    public static GameObject ShowEffectLine(GameObject parent, Transform target, UISprite sprite)
    {
        throw new System.NotImplementedException();
    }

    public static GameObject ShowEffectUpgradePerformance01(GameObject parent, Transform target, UILabel label)
    {
        throw new System.NotImplementedException();
    }

    public static GameObject ShowEffectUpgradePerformance02(GameObject parent, Transform target, UILabel label)
    {
        throw new System.NotImplementedException();
    }

    public static void ResetEffectLine(GameObject parent, GameObject effect)
    {
        throw new System.NotImplementedException();
    }

    public static GameObject ShowEffectFocus(GameObject parent, Transform target, UIWidget widget)
    {
        throw new System.NotImplementedException();
    }

    public static float[] ShowEffectWin(GameObject parent, GameObject target)
    {
        throw new System.NotImplementedException();
    }
}
