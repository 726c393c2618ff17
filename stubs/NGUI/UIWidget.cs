// Stand-in for the NGUI plug-in: UIWidget, a drawn rectangle with depth, size, color and pivot.
using UnityEngine;

public class UIWidget : UIRect
{
    public enum Pivot { Left = 3, Center }

    [SerializeField] Color mColor = Color.white;

    public int depth { get; set; }
    public int width { get; set; } = 100;
    public int height { get; set; } = 100;
    public Pivot pivot { get; set; } = Pivot.Center;
    public Color color { get { return mColor; } set { mColor = value; } }
    public override float alpha { get { return mColor.a; } set { mColor = new Color(mColor.r, mColor.g, mColor.b, value); } }
}
