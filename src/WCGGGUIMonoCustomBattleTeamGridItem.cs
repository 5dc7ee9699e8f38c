/*
 * Grid item wrapping one team member item.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoCustomBattleTeamGridItem : _TALUGUIMonoGridItem {
    public WCGGGUIMonoTeamMemberItem teamMember;
}
