/*
 * Opens the store. The prefab is placed under PanelRoot's parent with PanelRoot's position, scale
 * and rotation, so it lies where the root panel does. Its view is then set up with the chosen tab
 * before the controller is pushed onto the parent.
 */
using UnityEngine;

public class StoreController : AbstractController
{
    public static void Create(AbstractController parent, int indexStore, CommonController commonController)
    {
        GameObject viewStore = (GameObject)Instantiate(Resources.Load("Prefab/View/ViewStore"));
        GameObject root = GameObject.FindGameObjectWithTag("PanelRoot");
        viewStore.transform.parent = root.transform.parent;
        viewStore.transform.localPosition = root.transform.localPosition;
        viewStore.transform.localScale = root.transform.localScale;
        viewStore.transform.localEulerAngles = root.transform.localEulerAngles;

        StoreController storeController = viewStore.GetComponent<StoreController>();
        viewStore.GetComponent<StoreView>().Init(storeController, commonController, indexStore);

        parent.PushView(storeController);
    }
}
