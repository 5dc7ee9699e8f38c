/*
 * Describes the guild member list window: a fixed asset path and object name, and the member grid.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoGuildMember : _AALBasicUIWndMono
{
    public static string assetPath { get { return "gui/game_gui.unity3d"; } }
    public static string objName
    {
        get
        {
            return "win_guild_member_list";
        }
    }
    public WCGGGUIMonoGuildMemberGrid monoMemGrid;   // 成员列表
};
