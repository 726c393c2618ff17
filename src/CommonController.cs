using UnityEngine;

public class CommonController : MonoBehaviour
{
    public CarShowWidget carShowWidget;

    public void EnableView()
    {
        throw new System.NotImplementedException();
    }

    public void DisableView()
    {
        throw new System.NotImplementedException();
    }

    public void DisableStoreView()
    {
        throw new System.NotImplementedException();
    }

    public void ShowCarView()
    {
        throw new System.NotImplementedException();
    }

    public void HideCarView()
    {
        throw new System.NotImplementedException();
    }

    public void ShowOperateView()
    {
        throw new System.NotImplementedException();
    }

    public void ShowBackgroundView(System.Func<int, float> del)
    {
        throw new System.NotImplementedException();
    }

    public void ResetFieldOfView4OperateView()
    {
        throw new System.NotImplementedException();
    }
}
