using UnityEngine;

public class CarShow : MonoBehaviour
{
    public void ShowMaxView()
    {
        throw new System.NotImplementedException();
    }

    public void ShowMiddleView()
    {
        throw new System.NotImplementedException();
    }
}
