// Stand-in for the NGUI plug-in: UIButton; a disabled one takes no clicks.
using UnityEngine;

public class UIButton : MonoBehaviour
{
    public bool isEnabled { get; set; } = true;
}
