using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 通用切换Tab页
/// </summary>
public class WCGGGUIMonoCommonTab : GarvaFen._AALBasicUIWndMono
{
    /// <summary>
    /// 按钮
    /// </summary>
    public GameObject clickBtn;

    /// <summary>
    /// 没选中状态左边
    /// </summary>
    public GameObject normal;

    /// <summary>
    /// Selected-state counterpart of normal; the two are meant to be swapped.
    /// </summary>
    public GameObject highlight;

    /// <summary>
    /// 红点提示模块
    /// </summary>
    public WCGGGUIMonoCommonRedTip redTip;
}
