/*
 * Describes the donation notice window: a fixed asset path and object name, the requested card
 * item, a grid of notice lines and a close button.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoGuildDonateNotice : _AALBasicUIWndMono
{
    public static string assetPath { get { return "gui/game_gui.unity3d"; } }
    public static string objName
    {
        get
        {
            return "win_guild_donate_notice";
        }
    }
    public WCGGGUIMonoCommonItem monoCardItem;                      // 通知捐赠的卡牌
    public WCGGGUIMonoGuildDonateNoticeGrid monoDonateNoticeGrid;   // 公会捐赠通知的grid
    public GameObject btnClose;                                     // 关闭按钮
};
