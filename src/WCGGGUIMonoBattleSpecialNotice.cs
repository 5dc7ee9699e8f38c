using UnityEngine;
using UnityEngine.UI;

using GarvaFen;

/// <summary>
/// 战斗界面战报区特殊提示信息
/// </summary>
public class WCGGGUIMonoBattleSpecialNotice : _AALBasicUIWndMono
{
    /// <summary>
    /// 提示内容自动关闭的延时
    /// </summary>
    public float autoCloseDelayTime = 0;

    /// <summary>
    /// 单条提示信息 展示时间
    /// </summary>
    public float singleNoticeTime = 0;

    /// <summary>
    /// 点击关闭提示的按钮
    /// </summary>
    public GameObject clickCloseBtn;
}
