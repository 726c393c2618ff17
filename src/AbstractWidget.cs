using UnityEngine;
using System.Collections.Generic;

public class AbstractWidget : MonoBehaviour
{
    public bool needAdapt;
    public GameObject cachedGameObject;

    public virtual void Start()
    {
        throw new System.NotImplementedException();
    }

    public void AdaptView()
    {
        throw new System.NotImplementedException();
    }

    public void ShowGuide(List<string> buttonList, int depth, int direction = 0, int? tipId = null, UIEventListener.VoidDelegate del = null, params Vector3[] offsets)
    {
        throw new System.NotImplementedException();
    }

    public void HideGuide(List<string> buttonList, int depth)
    {
        throw new System.NotImplementedException();
    }

    public void DelClick(GameObject button)
    {
        throw new System.NotImplementedException();
    }

    public void Remove()
    {
        throw new System.NotImplementedException();
    }
}
