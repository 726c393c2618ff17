/*
 * Connects the UI to CarShow. It shows or hides the car's object and picks which paint to show:
 * the car's own, or else its first listed paint. The view methods pass on whether the view
 * actually changed.
 */
using UnityEngine;

public class CarShowWidget : AbstractWidget
{
    public GameObject carView;
    public CarShow carShow;

    public void Show()
    {
        carView.SetActive(true);
    }

    public void Hide()
    {
        carView.SetActive(false);
    }

    public void ShowCar(CarInfo carInfo)
    {
        carShow.ShowCar(carInfo, carInfo.PaintCurrent ?? PaintInfoModel.GetPaintList(carInfo.Id)[0]);
    }

    public void UpdateCarPaint(PaintInfo paintInfo)
    {
        // Keeps the car that is shown and swaps only the paint.
        carShow.ShowCar(carShow.CarInfo, paintInfo);
    }

    public bool ViewNormal()
    {
        return carShow.ChangeView(CarShow.ViewEnum.normal);
    }

    // the result's upgrade entry starts with the car hidden (CarController.Init)
    public bool ViewUpgrade(bool hasAnimation)
    {
        Show();
        return carShow.ChangeView(CarShow.ViewEnum.upgrade);
    }
}
