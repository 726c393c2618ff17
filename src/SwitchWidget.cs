using UnityEngine;

public class SwitchWidget : AbstractWidget
{
    public Vector3 posOut;

    public Vector3 Pos
    {
        set { throw new System.NotImplementedException(); }
    }

    public Vector3 PosIn
    {
        get { throw new System.NotImplementedException(); }
    }

    public Vector3 PosOffset
    {
        get { throw new System.NotImplementedException(); }
    }

    public float Duration
    {
        get { throw new System.NotImplementedException(); }
    }

    public void In()
    {
        throw new System.NotImplementedException();
    }

    public void Out()
    {
        throw new System.NotImplementedException();
    }
}
