using UnityEngine;

public class TenSecondsCountDown : MonoBehaviour
{
    public void AddTime(int t)
    {
        throw new System.NotImplementedException();
    }

    public void Hide()
    {
        throw new System.NotImplementedException();
    }

    public void TenCountDown()
    {
        throw new System.NotImplementedException();
    }
}
