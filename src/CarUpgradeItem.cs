using UnityEngine;

public class CarUpgradeItem : MonoBehaviour
{
    public AbstractWidget btnUpgrade;
}
