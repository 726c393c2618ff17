/*
 * ShowCar only stores the car and the paint. ChangeView stores the view and returns false when the
 * view was already the one asked for, so callers can skip the work. The view starts as normal.
 */
using UnityEngine;

// The 3D car show: keeps the car and paint it shows and its camera view.
public class CarShow : MonoBehaviour
{
    public enum ViewEnum { normal, upgrade, max, middle }

    private CarInfo carInfo;
    private PaintInfo paintInfo;
    private ViewEnum view = ViewEnum.normal;

    public void ShowCar(CarInfo carInfo, PaintInfo paintInfo)
    {
        this.carInfo = carInfo;
        this.paintInfo = paintInfo;
    }

    public bool ChangeView(ViewEnum view)
    {
        if (this.view == view)
        {
            return false;
        }
        this.view = view;
        return true;
    }

    public void ShowMaxView()
    {
        // The change result is dropped here.
        ChangeView(ViewEnum.max);
    }

    public void ShowMiddleView()
    {
        ChangeView(ViewEnum.middle);
    }

    public CarInfo CarInfo
    {
        get { return carInfo; }
    }

    public PaintInfo PaintInfo
    {
        get { return paintInfo; }
    }
}
