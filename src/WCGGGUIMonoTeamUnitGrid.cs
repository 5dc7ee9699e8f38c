/*
 * A container window of common actor items, used for both the team arms grid and the team hero
 * grid.
 */
using GarvaFen;

public class WCGGGUIMonoTeamUnitGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoCommonActorItem>
{
}
