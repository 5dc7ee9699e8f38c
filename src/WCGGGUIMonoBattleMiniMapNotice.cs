using UnityEngine;
using UnityEngine.UI;

using GarvaFen;

/// <summary>
/// Minimap notice; regionRange and autoCloseDelayTime are tuning values, and a delay of zero means
/// no delay has been tuned.
/// </summary>
public class WCGGGUIMonoBattleMiniMapNotice : _AALBasicUIWndMono
{
    /// <summary>
    /// 区域范围
    /// </summary>
    public float regionRange = 50;

    /// <summary>
    /// 自动关闭提示的时间
    /// </summary>
    public float autoCloseDelayTime = 0;

    /// <summary>
    /// 小地图绘制类型
    /// </summary>
    public EWCGMiniMapNoticeType noticeType = EWCGMiniMapNoticeType.HERODEATH_ALLY;

    /// <summary>
    /// 是否为跳转提示区域方式
    /// </summary>
    public bool isJumpTipRegion = false;

    /// <summary>
    /// 动画
    /// </summary>
    public Animation anim;
}
