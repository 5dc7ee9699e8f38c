/*
 * Container for task reward items, with no members of its own.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIMonoTaskRewardGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoTaskRewardItem>
{

}
