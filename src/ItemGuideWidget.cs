using UnityEngine;

public class ItemGuideWidget : AbstractWidget
{
    public GameObject Obj2Guide;
}
