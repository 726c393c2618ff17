using UnityEngine;

public class ItemEquipmentWidget : AbstractWidget
{
    public static ItemEquipmentWidget Create(AbstractController parentController, GameObject parent, int index, int count)
    {
        throw new System.NotImplementedException();
    }

    public void UpdateInfo()
    {
        throw new System.NotImplementedException();
    }
}
