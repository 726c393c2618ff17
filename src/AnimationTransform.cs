using UnityEngine;

// slides its target in, tells the handler when it starts (false) and when it is in place (true),
// and slides it out again from timeOut on
[System.Serializable]
public class AnimationTransform
{
    public Transform target;
    public Vector3 positionFrom = new Vector3(0f, 600f, 0f);
    public Vector3 positionTo = Vector3.zero;
    public float duration = 0.5f;
    public float timeShown = 2f;
    public float timeOut = 5.5f;
    public System.Action<GameObject, bool> handler;
    private int state;

    public void Update(float passTime)
    {
        if (passTime >= timeOut)
        {
            target.localPosition = Vector3.Lerp(positionTo, positionFrom, (passTime - timeOut) / duration);
        }
        else
        {
            target.localPosition = Vector3.Lerp(positionFrom, positionTo, passTime / duration);
        }
        if (state == 0 || (state == 1 && passTime >= timeShown))
        {
            state++;
            if (handler != null)
            {
                handler(target.gameObject, state == 2);
            }
        }
    }
}
