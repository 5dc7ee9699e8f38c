using UnityEngine;

/// <summary>
/// 卡牌解锁窗口
/// </summary>
using UnityEngine.UI;
using GarvaFen;
public class WCGGGUIMonoCardUnlock : _AALBasicUIWndMono
{
    public GameObject btnClose;//关闭
    public Text txtTitle;//标题
    /// <summary>
    /// 卡牌
    /// </summary>
    public WCGGGUIMonoBaseActorItem card;

    /// <summary>
    /// 碎片回收
    /// </summary>
    public CanvasGroup chipRecycle;
    /// <summary>
    /// 碎片回收提示
    /// </summary>
    public Text txtRecycleTip;
    /// <summary>
    /// 碎片回收奖励
    /// </summary>
    public WCGGGUIMonoCommonItem monoRecycleReward;

    public static string assetPath
    {
        get
        {
            return @"gui/game_gui";
        }
    }

    /// <summary>
    /// Prefab name in gui/game_gui.
    /// </summary>
    public static string objName
    {
        get { return "win_card_unlock"; }
    }
}
