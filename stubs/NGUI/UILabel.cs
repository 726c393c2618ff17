// Stand-in for the NGUI plug-in: UILabel, a text widget.
using UnityEngine;

public class UILabel : UIWidget
{
    public enum Overflow { ClampContent = 1, ResizeFreely }

    string mText = "";

    public string text { get { return mText; } set { mText = value ?? ""; } }
    public int fontSize { get; set; } = 16;
    public FontStyle fontStyle { get; set; }
    public Overflow overflowMethod { get; set; }
    public Font trueTypeFont { get; set; }
}
