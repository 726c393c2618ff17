using UnityEngine;

public class ItemPlayerResultWidget : AbstractWidget
{
    public RaceRegister Player
    {
        get { throw new System.NotImplementedException(); }
    }

    public LevelInfo LevelInfo
    {
        get { throw new System.NotImplementedException(); }
    }

    public bool IsPassSketchy
    {
        get { throw new System.NotImplementedException(); }
    }

    public int Rank
    {
        get { throw new System.NotImplementedException(); }
    }

    public float Time
    {
        get { throw new System.NotImplementedException(); }
    }

    public int Score
    {
        get { throw new System.NotImplementedException(); }
    }

    public string FormatCountN2OUse
    {
        get { throw new System.NotImplementedException(); }
    }

    public string FormatCountDashUse
    {
        get { throw new System.NotImplementedException(); }
    }

    public string FormatCountMagnetUse
    {
        get { throw new System.NotImplementedException(); }
    }
}
