// Stand-in for the NGUI plug-in: UIPanel, the drawing group of widgets (depth, alpha).
public class UIPanel : UIRect
{
    public int depth { get; set; }
}
