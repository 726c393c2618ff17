using UnityEngine;

public class CarShowWidget : AbstractWidget
{
    public GameObject carView;
    public CarShow carShow;

    public void Show()
    {
        throw new System.NotImplementedException();
    }

    public void Hide()
    {
        throw new System.NotImplementedException();
    }

    public void ShowCar(CarInfo carInfo)
    {
        throw new System.NotImplementedException();
    }

    public void UpdateCarPaint(PaintInfo paintInfo)
    {
        throw new System.NotImplementedException();
    }

    public bool ViewNormal()
    {
        throw new System.NotImplementedException();
    }

    public bool ViewUpgrade(bool hasAnimation)
    {
        throw new System.NotImplementedException();
    }
}
