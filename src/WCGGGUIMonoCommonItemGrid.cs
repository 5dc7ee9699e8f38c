/*
 * Container of common item entries with a float wait time for showing the items.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIMonoCommonItemGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoCommonItem>
{
    public float itemShowWaitTime;
}
