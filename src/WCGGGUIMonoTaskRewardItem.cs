/*
 * One reward: item display and a received marker.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIMonoTaskRewardItem : _TALUGUIMonoGridItem
{
    public WCGGGUIMonoCommonItem monoItem;
    public GameObject receivedGoMark;
}
