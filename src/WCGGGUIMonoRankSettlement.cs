using UnityEngine;
using UnityEngine.UI;

using GarvaFen;

/// <summary>
/// 战斗结算区连胜界面
/// </summary>
public class WCGGGUIMonoRankSettlement : _AALBasicUIWndMono
{
    /// <summary>
    /// 排位赛结算 每段位 获胜个数动画
    /// </summary>
    public Animator rankSettlementAnim;
    /// <summary>
    /// 排位赛结算 每段位 分数变化数值动画
    /// </summary>
    public Animator rankPointChgAnim;
    /// <summary>
    /// 排位赛结算 跨段位 段位等级 动画
    /// </summary>
    public Animator rankLevelChgAnim;
    /// <summary>
    /// 排位赛结算 段位等级 icon
    /// </summary>
    public Image rankLevelSprite;
    /// <summary>
    /// 排位赛结算 段位胜利个数
    /// </summary>
    public GameObject winContinue;
}
