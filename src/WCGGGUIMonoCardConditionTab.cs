/*
 * Condition tab toggle that adds a common lock component.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoCardConditionTab : WCGGGUIMonoCommonToggle
{
    public WCGGGUIMonoCommonLock monoLock;
}
