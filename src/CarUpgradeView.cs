using UnityEngine;

public class CarUpgradeView : AbstractView
{
    public CarUpgradeItem itemAccele;
}
