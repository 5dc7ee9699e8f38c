using UnityEngine;
using UnityEngine.UI;

using GarvaFen;

/// <summary>
/// 战斗结算奖励界面 玩家详细
/// </summary>
public class WCGGGUIMonoPlayerLevel : _AALBasicUIWndMono
{
    /// <summary>
    /// 玩家头像 框
    /// </summary>
    public WCGGGUIMonoPlayerIcon monoPlayerIcon;

    /// <summary>
    /// 玩家 进度条
    /// </summary>
    public Slider sldPlayerExp;

    /// <summary>
    /// 玩家 进度条 增长
    /// </summary>
    public Slider sldPlayerAddExp;
    /// <summary>
    /// 玩家进度条播放动画
    /// </summary>
    public Animation anim;

    /// <summary>
    /// 玩家经验值 文本
    /// </summary>
    public Text textPlayerExp;

    /// <summary>
    /// 玩家等级 文本
    /// </summary>
    public Text textPlayerLevel;

    /// <summary>
    /// 玩家 升级图标
    /// </summary>
    public GameObject upArrow;

    /// <summary>
    /// 玩家等级 升级动画速度  --- 当前时间/总时间
    /// </summary>
    public float level_up_anim_time = 0;

    /// <summary>
    ///  反向播进度动画 平均运行时间
    /// </summary>
    public float exp_lerp_time = 0;
}
