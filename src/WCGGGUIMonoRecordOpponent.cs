/*
 * One opponent in a record: player and grade icons, plus separate actor grids for normal units and
 * heroes.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoRecordOpponent : _AALBasicUIWndMono
{
    public WCGGGUIMonoPlayerIcon monoPlayerIcon;
    public WCGGGUIMonoGradeIcon monoGradeIcon;
    public WCGGGUIMonoLivePlayerInfoActorGrid normalActorGrid;
    public WCGGGUIMonoLivePlayerInfoActorGrid heroGrid;
}
