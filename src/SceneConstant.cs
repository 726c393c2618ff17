using System.Collections.Generic;
using UnityEngine;

public static class SceneConstant
{
    // the menu scene (SceneEnum.H): CommonController and the view of the scene id shown above it
    public const string SCENE_COMMON = "CommonScene";
    public const int SCENE_PRIMARY = 0;
    public const int SCENE_LEVEL = 10;
    public const int SCENE_LEVEL_BATTLE = 11;
    public const int SCENE_CAR = 20;

    private static int current = SCENE_PRIMARY;
    // where ReplaceLastScene goes back to, the last one last
    private static readonly List<int> history = new List<int>();

    // the scene id of the view shown (the level select shows the battle levels on SCENE_LEVEL_BATTLE)
    public static int Current
    {
        get { return current; }
    }

    public static CommonController CommonController
    {
        get { return Object.FindObjectOfType<CommonController>(); }
    }

    // scene is the menu scene in every call; branch the scene id of the view that replaces the controller's
    public static void ReplaceScene(AbstractController controller, int scene, int branch)
    {
        if (branch != current)
        {
            history.Add(current);
        }
        ShowView(controller, branch);
    }

    public static void ReplaceLastScene(AbstractController controller)
    {
        int last = SCENE_PRIMARY;
        if (history.Count > 0)
        {
            last = history[history.Count - 1];
            history.RemoveAt(history.Count - 1);
        }
        ShowView(controller, last);
    }

    // loads the menu scene (after the preload or a race) showing the view of scene; branch: where the garage goes back to
    public static void ShowCommonScene(int scene, int branch)
    {
        history.Clear();
        if (SCENE_PRIMARY != scene)
        {
            history.Add(SCENE_PRIMARY);
        }
        if (SCENE_PRIMARY != branch)
        {
            history.Add(branch);
        }
        current = scene;
        Application.LoadLevel(SCENE_COMMON);
    }

    public static int getBranchOfScene(int scene)
    {
        return scene;
    }

    // the menu scene has loaded (CommonController.Start)
    public static void ShowCurrentScene()
    {
        ShowView(null, current);
    }

    private static void ShowView(AbstractController controller, int scene)
    {
        if (null != controller)
        {
            controller.Remove();
        }
        current = scene;
        CommonController commonController = CommonController;
        switch (scene)
        {
            case SCENE_LEVEL:
            case SCENE_LEVEL_BATTLE:
                LevelController.Create(commonController);
                break;
            case SCENE_CAR:
                CarController.Create(commonController);
                break;
            default:
                PrimaryController.Create(commonController);
                break;
        }
    }
}
