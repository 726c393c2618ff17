using UnityEngine;

// the operate view: dragging the mouse left of the clip x (the main menu's list is right of it) turns the shown car
public class RotateWithMouse : MonoBehaviour
{
    private static float clipRegionX = Screen.width;

    [System.NonSerialized]
    public Transform target;
    private float lastX;

    public static void SetClipRagionX(float x)
    {
        clipRegionX = x;
    }

    void Update()
    {
        float x = Input.mousePosition.x;
        if (Input.GetMouseButton(0) && !Input.GetMouseButtonDown(0) && x < clipRegionX)
        {
            target.Rotate(0f, lastX - x, 0f);
        }
        lastX = x;
    }
}
