using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

/// <summary>
/// 自定义战斗参战队伍
/// </summary>
public class WCGGGUIMonoCustomBattleOpponent : GarvaFen._AALBasicUIWndMono 
{
    /// <summary>
    /// Player icon plus grade icon; goHostMark is shown only on the room owner.
    /// </summary>
    public WCGGGUIMonoPlayerIcon monoPlayerIcon;
    /// <summary>
    /// 队伍中人物战斗等级头像
    /// </summary>
    public RawImage gradeIcon;
    /// <summary>
    /// 房主标志
    /// </summary>
    public GameObject goHostMark;
}
