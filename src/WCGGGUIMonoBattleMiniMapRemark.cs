using UnityEngine;
using UnityEngine.UI;

using GarvaFen;

/// <summary>
/// 小地图标记item  ---- 建筑 英雄阵亡
/// </summary>
public class WCGGGUIMonoBattleMiniMapRemark : _AALBasicUIWndMono
{
    /// <summary>
    /// 自动关闭提示的时间
    /// </summary>
    public float autoCloseDelayTime = 0;

    /// <summary>
    /// 标记类型
    /// </summary>
    public EWCGMapRemark remarkType = EWCGMapRemark.NONE;

    /// <summary>
    /// 动画
    /// </summary>
    public Animation anim;
}
