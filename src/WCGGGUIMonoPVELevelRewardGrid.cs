/*
 * Container window typed to WCGGGUIMonoPVELevelRewardItem children that declares no members of its
 * own.
 */
using GarvaFen;

public class WCGGGUIMonoPVELevelRewardGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoPVELevelRewardItem>
{
}
