/*
 * Opens the service screen over the common controller. Create disables the common view and pushes
 * this controller, and Back re-enables the view before removing itself, so the two calls stay
 * paired.
 */
using UnityEngine;

public class ServiceController : AbstractController
{
    private CommonController commonController;

    void Awake()
    {
        GetComponent<ServiceView>().delBack = Back;
    }

    public override void Back(GameObject button)
    {
        commonController.EnableView();
        Remove();
    }

    public static void Create(CommonController commonController, AbstractController parent, int index)
    {
        GameObject obj = (GameObject)Instantiate(Resources.Load("Prefab/View/ViewService"));
        ServiceController controller = obj.GetComponent<ServiceController>();
        controller.commonController = commonController;
        commonController.DisableView();
        parent.PushView(controller);
    }
}
