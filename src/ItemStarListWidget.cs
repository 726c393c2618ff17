using UnityEngine;

// the difficulty of a level in stars
public class ItemStarListWidget : AbstractWidget
{
    public UISprite[] imgStars;

    public void SetStarCount(int count)
    {
        for (int i = 0; i < imgStars.Length; i++)
        {
            imgStars[i].gameObject.SetActive(i < count);
        }
    }
}
