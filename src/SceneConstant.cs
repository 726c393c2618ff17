public static class SceneConstant
{
    public static CommonController CommonController
    {
        get { throw new System.NotImplementedException(); }
    }

    public static void ReplaceScene(AbstractController controller, int scene, int branch)
    {
        throw new System.NotImplementedException();
    }

    public static void ReplaceLastScene(AbstractController controller)
    {
        throw new System.NotImplementedException();
    }

    public static void ShowCommonScene(int scene, int branch)
    {
        throw new System.NotImplementedException();
    }

    public static int getBranchOfScene(int scene)
    {
        throw new System.NotImplementedException();
    }
}
