using UnityEngine;

public class ItemChapterWidget : AbstractWidget
{
    public void HighlightLevel()
    {
        throw new System.NotImplementedException();
    }
}
