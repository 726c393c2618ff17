/*
 * Runs the paint screen for the selected car. Init lists the car's paints and selects the current
 * one. Select previews a paint on the car view and keeps it as the car's paint only when the car
 * and the paint are both unlocked. The buy button hands off to delBuyCar while the car is locked
 * and buys the paint otherwise. A static field holds the screen from Create until Back.
 */
using UnityEngine;

public class CarPaintController : AbstractController
{
    private static CarPaintController instance;

    private CarPaintView carPaintView;
    private UIEventListener.VoidDelegate delBuyCar;
    private PaintInfo[] paintArray;
    private PaintInfo paintSelected;
    private bool carLocked;

    void Awake()
    {
        carPaintView = GetComponent<CarPaintView>();
    }

    void Start()
    {
        carPaintView.btnBuy.SetDelegate(Buy);
    }

    public override void Update()
    {
        base.Update();
        // the car was bought through delBuyCar
        if (carLocked && !CarInfoModel.GetSelected().Locked)
        {
            Init();
        }
    }

    public void Init()
    {
        CarInfo carInfo = CarInfoModel.GetSelected();
        paintArray = PaintInfoModel.GetPaintList(carInfo.Id);
        carPaintView.ShowPaintList(paintArray, SelectPaint);
        // Index 0 is used when the car has no paint set or its paint is not in the list.
        int index = 0;
        for (int i = 0; i < paintArray.Length; i++)
        {
            if (null != carInfo.PaintCurrent && paintArray[i].Id == carInfo.PaintCurrent.Id)
            {
                index = i;
            }
        }
        Select(index);
    }

    private void SelectPaint(GameObject button)
    {
        Select(carPaintView.IndexOf(button));
    }

    private void Select(int index)
    {
        CarInfo carInfo = CarInfoModel.GetSelected();
        // Remembered so that Update can notice the car being unlocked and rebuild the list.
        carLocked = carInfo.Locked;
        paintSelected = paintArray[index];
        GameObject.FindGameObjectWithTag("UIRoot").GetComponent<CarView>().UpdateCarPaint(paintSelected);
        if (!carLocked && !paintSelected.Locked)
        {
            carInfo.PaintCurrent = paintSelected;
        }
        // The car takes priority: while it is locked, the button offers the car even if the paint
        // is locked too.
        carPaintView.ShowSelected(index, carLocked ? carInfo.BuyId : (paintSelected.Locked ? paintSelected.BuyId : -1));
    }

    private void Buy(GameObject button)
    {
        if (carLocked)
        {
            delBuyCar(button);
        }
        else
        {
            BuyInfoModel.Buy(paintSelected.BuyId, i18n.GetString(289), this, BuyPaintSuccess);
        }
    }

    private void BuyPaintSuccess(string msg)
    {
        GameSettings.UnlockPaint(paintSelected);
        // Selecting again now keeps the paint as the car's and hides the buy button.
        Select(System.Array.IndexOf(paintArray, paintSelected));
    }

    public override void Back(GameObject button)
    {
        CarView carView = GameObject.FindGameObjectWithTag("UIRoot").GetComponent<CarView>();
        carView.Hide4Paint();
        // Shows the car with its kept paint, dropping any previewed paint that was not kept.
        carView.carShowWidget.ShowCar(CarInfoModel.GetSelected());
        instance = null;
        Remove();
    }

    public static CarPaintController Create(CommonController commonController, UIEventListener.VoidDelegate delBuyCar)
    {
        GameObject uiRoot = GameObject.FindGameObjectWithTag("UIRoot");
        GameObject viewCarPaint = NGUITools.AddChild(GameObject.FindGameObjectWithTag("PanelRoot"), (GameObject)Resources.Load("Prefab/View/ViewCarPaint"));
        instance = viewCarPaint.GetComponent<CarPaintController>();
        instance.delBuyCar = delBuyCar;
        instance.Init();
        // PushView is called on the CarController, but the view list is shared, so this screen
        // becomes the Back key's top.
        uiRoot.GetComponent<CarController>().PushView(instance);
        return instance;
    }

    public static CarPaintController GetInstance()
    {
        return instance;
    }
}
