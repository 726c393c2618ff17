using UnityEngine;

public class ItemClassTabListWidget : AbstractWidget
{
    public void CreateTabList(int count, Constant.VoidVoidDelegate del)
    {
        throw new System.NotImplementedException();
    }

    public void InitTab(int index)
    {
        throw new System.NotImplementedException();
    }

    public void SelectTab(int classIndex, int itemIndex)
    {
        throw new System.NotImplementedException();
    }

    public void Disabled()
    {
        throw new System.NotImplementedException();
    }
}
