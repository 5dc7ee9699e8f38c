/*
 * A container window of team lineup items.
 */
using GarvaFen;

public class WCGGGUIMonoTeamLineupGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoTeamLineupGridItem>
{
}
