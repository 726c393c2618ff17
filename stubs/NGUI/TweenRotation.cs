// Stand-in for the NGUI plug-in: TweenRotation, turns its object (local Euler angles).
using UnityEngine;

public class TweenRotation : UITweener
{
    public Vector3 from;
    public Vector3 to;

    public Vector3 value { get { return transform.localEulerAngles; } set { transform.localEulerAngles = value; } }

    protected override void OnUpdate(float factor, bool isFinished) { value = from * (1f - factor) + to * factor; }
}
