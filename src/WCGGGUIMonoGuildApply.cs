/*
 * Describes the guild join request window: a fixed asset path and object name, the request grid
 * and a close button.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoGuildApply : _AALBasicUIWndMono
{
    public static string assetPath { get { return "gui/game_gui.unity3d"; } }
    public static string objName
    {
        get
        {
            return "win_guild_apply_list";
        }
    }
    public WCGGGUIMonoGuildApplyGrid monoApplyGrid;   // 公会申请列表
    public GameObject btnClose;                       // 关闭按钮
};
