using UnityEngine;

public class AbstractController : MonoBehaviour
{
    protected void Awake()
    {
    }

    protected void Start()
    {
    }

    public virtual void Update()
    {
        throw new System.NotImplementedException();
    }

    public virtual void Back(GameObject button)
    {
        throw new System.NotImplementedException();
    }

    public void PushView(AbstractController controller)
    {
        throw new System.NotImplementedException();
    }

    public void Remove()
    {
        throw new System.NotImplementedException();
    }

    public void Retain()
    {
        throw new System.NotImplementedException();
    }

    public void EnableStoreView()
    {
        throw new System.NotImplementedException();
    }

    public void EnableLevelView()
    {
        throw new System.NotImplementedException();
    }

    public void DisableStoreView()
    {
        throw new System.NotImplementedException();
    }

    public void DisableLevelView()
    {
        throw new System.NotImplementedException();
    }

    public void DisableCarView()
    {
        throw new System.NotImplementedException();
    }
}
