// Stand-in for the NGUI plug-in: UITexture, a widget showing a texture.
using UnityEngine;

public class UITexture : UIWidget
{
    public Texture mainTexture { get; set; }
}
