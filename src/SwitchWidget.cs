/*
 * Awake records the panel's starting local position as its in spot. In and Out then each start a
 * position tween of duration seconds, to that spot or to posOut, and PosOffset is the vector from
 * the in spot to posOut.
 */
using UnityEngine;

// a panel that slides between its place (in) and posOut
public class SwitchWidget : AbstractWidget
{
    public Vector3 posOut;
    public float duration = 0.3f;

    private Vector3 posIn;

    void Awake()
    {
        posIn = transform.localPosition;
    }

    public Vector3 Pos
    {
        set { TweenPosition.Begin(gameObject, duration, value); }
    }

    public Vector3 PosIn
    {
        get { return posIn; }
    }

    public Vector3 PosOffset
    {
        get { return posOut - posIn; }
    }

    public float Duration
    {
        get { return duration; }
    }

    public void In()
    {
        Pos = posIn;
    }

    public void Out()
    {
        Pos = posOut;
    }
}
