/*
 * Ready window for solo random-card teams: own team grid, opponent grid and ready button, plus its
 * asset path and object name.
 */
using UnityEngine;

/// <summary>
/// 单排随卡队伍准备界面
/// </summary>
public class WCGGGUIMonoRandomCardsTeamReady : GarvaFen._AALBasicUIWndMono
{
    public WCGGGUIMonoTeamMemberGrid myTeamMemberGrid;

    public WCGGGUIMonoOpponentGrid opponentGrid;

    public GameObject btnReady;

    public static string assetPath
    {
        get { return "gui/game_gui.unity3d"; }
    }

    public static string objName
    {
        get { return "win_random_card_select_ready"; }
    }
}
