using UnityEngine;

public class AbstractView : MonoBehaviour
{
    protected void Awake()
    {
    }

    protected void Start()
    {
    }
}
