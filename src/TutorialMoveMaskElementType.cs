/*
 * Tutorial mask element positions TOP 0 through MID 4.
 */
using GarvaFen;
using UnityEngine;

public enum TutorialMoveMaskElementType
{
    TOP,
    BOTTOM,
    LEFT,
    RIGHT,
    MID
}
