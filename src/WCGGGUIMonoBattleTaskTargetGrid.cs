/*
 * Container window typed to hold battle task target items.
 */
using GarvaFen;

public class WCGGGUIMonoBattleTaskTargetGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoBattleTaskTargetItem>
{
}
