using UnityEngine;

public class CarGuide : AbstractGuide
{
    public static void Create(GameObject parent, int depth, CarView carView)
    {
        throw new System.NotImplementedException();
    }
}
