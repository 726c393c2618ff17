// Stand-in for the NGUI plug-in: UIAtlas, a sprite sheet (no art here).
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
}
