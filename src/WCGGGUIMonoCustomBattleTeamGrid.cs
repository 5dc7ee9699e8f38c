/*
 * Container window of team items with a title text.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoCustomBattleTeamGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoCustomBattleTeamGridItem> {
    public Text txtGridTitle;

}
