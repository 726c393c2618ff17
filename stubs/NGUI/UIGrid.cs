// Stand-in for the NGUI plug-in: UIGrid, lays its active children out in a row or a column.
using UnityEngine;

public class UIGrid : MonoBehaviour
{
    public enum Arrangement { Horizontal, Vertical }

    public Arrangement arrangement = Arrangement.Horizontal;
    public float cellWidth = 200f;
    public float cellHeight = 200f;

    void Start() { Reposition(); }

    public void Reposition()
    {
        int n = 0;
        for (int i = 0; i < transform.childCount; ++i)
        {
            Transform t = transform.GetChild(i);
            if (!t.gameObject.activeSelf) continue;
            Vector3 p = t.localPosition;
            t.localPosition = arrangement == Arrangement.Horizontal ? new Vector3(cellWidth * n, 0f, p.z) : new Vector3(0f, -cellHeight * n, p.z);
            ++n;
        }
    }
}
