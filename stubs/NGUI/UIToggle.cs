// Stand-in for the NGUI plug-in: UIToggle, a checkbox or tab state.
using UnityEngine;

public class UIToggle : MonoBehaviour
{
    public bool value { get; set; }
}
