/*
 * Player info item with icon, name, rank text and grade icon, plus separate actor grids for normal
 * actors and heroes.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoLivePlayerInfo : _TALUGUIMonoGridItem {
    public RawImage imgIcon;
    public Text txtName;
    public Text RankText;
    public WCGGGUIMonoGradeIcon gradeIcon;
    public WCGGGUIMonoLivePlayerInfoActorGrid normalActorGrid;
    public WCGGGUIMonoLivePlayerInfoActorGrid heroGrid;
}
