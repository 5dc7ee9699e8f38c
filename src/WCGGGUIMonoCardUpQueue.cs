/*
 * Card upgrade queue window with a queue grid, a close button (field colseBtn) and an Animation,
 * located through a static bundle path and object name.
 */
using UnityEngine;
using GarvaFen;

/// <summary>
/// 卡牌升级队列窗口
/// </summary>
public class WCGGGUIMonoCardUpQueue : _AALBasicUIWndMono
{
    public WCGGGUIMonoCardUpQueueGrid cardUpQueueGridMono;

    public GameObject colseBtn;

    public Animation anim;

    public static string assetPath
    {
        get
        {
            return @"gui/game_gui";
        }
    }

    public static string objName
    {
        get { return "win_card_up_queue"; }
    }
}
