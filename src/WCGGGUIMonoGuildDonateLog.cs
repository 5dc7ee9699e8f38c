/*
 * Describes the donation log window: a fixed asset path and object name, the log grid and a close
 * button.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoGuildDonateLog : _AALBasicUIWndMono
{
    public static string assetPath { get { return "gui/game_gui.unity3d"; } }
    public static string objName
    {
        get
        {
            return "win_guild_donate_log";
        }
    }
    public WCGGGUIMonoGuildDonateLogGrid monoDonateLogGrid;     // 捐赠日志列表
    public GameObject btnClose;                                 // 关闭按钮
};
