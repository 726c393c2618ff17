using UnityEngine;

// the menu scene's own part: the background, the car show and the view that turns it; the views come and go above
public class CommonController : MonoBehaviour
{
    private const int ALPHA_MASK = 255;

    public GameObject viewBackground;
    public RotateWithMouse viewOperate;
    public CarShowWidget carShowWidget;

    void Start()
    {
        viewOperate.target = carShowWidget.carView.transform;
        SceneConstant.ShowCurrentScene();
    }

    // the main menu and the garage, and the turning of the car: off while a dialog or a guide is up
    public void EnableView()
    {
        SetViewEnabled(true);
    }

    public void DisableView()
    {
        SetViewEnabled(false);
    }

    private void SetViewEnabled(bool enabled)
    {
        viewOperate.enabled = enabled;
        AbstractController.EnableView<PrimaryView>(enabled);
        AbstractController.EnableView<CarView>(enabled);
    }

    public void DisableStoreView()
    {
        AbstractController.EnableView<StoreView>(false);
    }

    public void ShowCarView()
    {
        carShowWidget.Show();
    }

    public void HideCarView()
    {
        carShowWidget.Hide();
    }

    // the garage: the car, turned by the operate view
    public void ShowOperateView()
    {
        viewOperate.gameObject.SetActive(true);
        carShowWidget.Show();
    }

    // the main menu: the background, faded in by the view's mask (del shows it and returns its time)
    public void ShowBackgroundView(System.Func<int, float> del)
    {
        viewBackground.SetActive(true);
        del(ALPHA_MASK);
    }

    public void ResetFieldOfView4OperateView()
    {
        carShowWidget.ViewNormal();
    }
}
