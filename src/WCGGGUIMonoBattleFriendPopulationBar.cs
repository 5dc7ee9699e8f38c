/*
 * Friend population bar window whose static assetPath and objName hide the base members and
 * resolve by compile-time type; friendGroup holds its grid.
 */
using UnityEngine;
using GarvaFen;
using LitJson;
using UnityEngine.UI;

public class WCGGGUIMonoBattleFriendPopulationBar : _AALBasicUIWndMono
{
    static public new string assetPath
    {
        get { return "gui/battle.unity3d"; }
    }

    static public new string objName
    {
        get { return "win_battle_friend_population"; }
    }

    public WCGGGUIMonoBattleFriendPopulationGrid friendGroup;
}
