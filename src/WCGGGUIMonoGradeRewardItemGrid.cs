/*
 * Container for grade reward items, with no members of its own.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIMonoGradeRewardItemGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoGradeRewardItem>
{
}
