using UnityEngine;

[System.Serializable]
public class AnimationTransform
{
    public System.Action<GameObject, bool> handler;

    public void Update(float passTime)
    {
        throw new System.NotImplementedException();
    }
}
