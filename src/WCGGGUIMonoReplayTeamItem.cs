/*
 * One replay team row: a player name text with actor and hero grids.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoReplayTeamItem : _AALBasicUIWndMono
{
    public Text txtPlayerName;
    public WCGGGUIMonoReplayActorGrid  monoActorGrid;
    public WCGGGUIMonoReplayHeroGrid   monoHeroGrid;
}
