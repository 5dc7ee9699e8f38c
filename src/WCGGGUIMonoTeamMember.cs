/*
 * Team member window with a list of member items, start, cancel and close buttons, and a static
 * bundle path and object name.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using LitJson;
using GarvaFen;

public class WCGGGUIMonoTeamMember : _AALBasicUIWndMono
{
    public List<WCGGGUIMonoTeamMemberItem> teamMemberList;
    public GameObject btnStart;
    public GameObject btnCancel;
    public GameObject btnClose;
    public static string assetPath
    {
        get
        {
            return @"gui/game_gui";
        }
    }

    public static string objName
    {
        get { return "win_team_member"; }
    }
}
