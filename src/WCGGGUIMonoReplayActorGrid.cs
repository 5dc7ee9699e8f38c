using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

/// <summary>
/// Animation times and refresh interval for the replay unit grid.
/// </summary>
public class WCGGGUIMonoReplayActorGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoReplayActorItem>
{ 
    /// <summary>
    /// 消失动画 时间
    /// </summary>
    public float disapearAniTime;
    /// <summary>
    /// 出现动画 时间
    /// </summary>
    public float apearAniTime;

    /// <summary>
    /// 刷新频率间隔时间
    /// </summary>
    public float intervalTime;
}
