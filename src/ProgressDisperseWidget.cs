using UnityEngine;

public class ProgressDisperseWidget : AbstractWidget
{
    public void Init(string label)
    {
        throw new System.NotImplementedException();
    }

    public void ResetLayout(int count, int space, int width, int[] showArray, int fullValue)
    {
        throw new System.NotImplementedException();
    }

    public void SetValue(int value)
    {
        throw new System.NotImplementedException();
    }
}
