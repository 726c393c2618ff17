using UnityEngine;

// the preload scene's root: asks the server for the notice, then (answered or not) the main menu
public class Preload : MonoBehaviour
{
    void Start()
    {
        gameObject.AddComponent<NetController>().RequestNoticeContent(ShowPrimary, ShowPrimary);
    }

    private void ShowPrimary()
    {
        SceneConstant.ShowCommonScene(SceneConstant.SCENE_PRIMARY, SceneConstant.SCENE_PRIMARY);
    }
}
