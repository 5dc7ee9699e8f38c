/*
 * Random card team window whose static assetPath and objName hide the base members, with state and
 * time texts, the own team grid and a hide root.
 */
using UnityEngine;
using GarvaFen;
using LitJson;
using UnityEngine.UI;

public class WCGGGUIMonoRandomCardsTeam : _AALBasicUIWndMono
{
    static public new string assetPath
    {
        get { return "gui/game_gui.unity3d"; }
    }

    static public new string objName
    {
        get { return "win_random_card_base"; }
    }

    public Text txtState;
    public Text txtTime;
    public WCGGGUIMonoTeamMemberGrid myTeamGrid;
    public GameObject goHideRoot;
}
