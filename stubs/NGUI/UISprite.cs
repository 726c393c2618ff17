// Stand-in for the NGUI plug-in: UISprite, a widget showing a sprite of an atlas.
public class UISprite : UIWidget
{
    public UIAtlas atlas { get; set; }
    public string spriteName { get; set; }
}
