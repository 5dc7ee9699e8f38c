/*
 * Random card team member window whose static assetPath and objName hide the base members, with a
 * member grid and a hide root.
 */
using UnityEngine;
using GarvaFen;
using LitJson;

public class WCGGGUIMonoRandomCardsTeamMember : _AALBasicUIWndMono
{
    static public new string assetPath
    {
        get { return "gui/game_gui.unity3d"; }
    }
    
    static public new string objName
    {
        get { return "win_random_card_select_member"; }
    }

    public WCGGGUIMonoTeamMemberGrid teamMemberGrid;
    public GameObject goHideRoot;
}
