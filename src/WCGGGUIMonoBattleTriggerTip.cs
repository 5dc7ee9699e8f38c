using UnityEngine;
using UnityEngine.UI;

using GarvaFen;

/// <summary>
/// Jump-to-region tip; the fields mirror the notice's regionRange and isJumpTipRegion.
/// </summary>
public class WCGGGUIMonoBattleTriggerTip : _AALBasicUIWndMono
{
    /// <summary>
    /// 提示遮罩
    /// </summary>
    public GameObject goTriggerTip;

    /// <summary>
    /// 区域范围
    /// </summary>
    public float regionRange = 50;

    /// <summary>
    /// 是否为跳转提示区域方式
    /// </summary>
    public bool isJumpTipRegion = false;

    /// <summary>
    /// 自动关闭时间
    /// </summary>
    public float disableTime = 0;

    /// <summary>
    /// 动画
    /// </summary>
    public Animation anim;
}
