/*
 * Adds nothing to AbstractController except an enum holding a single view index, CAR_SELECT.
 */
using UnityEngine;

public class ViewMenuController : AbstractController
{
    public enum ViewIndexEnum
    {
        CAR_SELECT = 20
    }
}
