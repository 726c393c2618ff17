using UnityEngine;

public class ResultUploadController : AbstractController
{
    public static void Create(AbstractController parent, LevelInfo levelInfo, ItemPlayerResultWidget hero)
    {
        throw new System.NotImplementedException();
    }
}
