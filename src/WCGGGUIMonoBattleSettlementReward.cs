using System;
using UnityEngine;
using UnityEngine.UI;

using GarvaFen;

/// <summary>
/// 战斗结算 奖励界面   
/// </summary>
public class WCGGGUIMonoBattleSettlementReward : _AALBasicUIWndMono
{
    /// <summary>
    /// 玩家 详细
    /// </summary>
    public WCGGGUIMonoPlayerLevel monoPlayer;

    /// <summary>
    /// 玩家 奖励
    /// </summary>
    public WCGGGUIMonoCommonItemGrid monoRewardItemGrid;

    /// <summary>
    /// 关闭奖励界面按钮
    /// </summary>
    public GameObject btnClose;

    #region 静态函数
    /// <summary>
    /// 资源 文件夹 路径　asset-path
    /// </summary>
    /// <value>The asset path.</value>
    public static string assetPath
    {
        // Prefab folder for the reward window.
        get { return "gui/battle"; }
    }
    /// <summary>
    /// Object 对象 名称　objname
    /// </summary>
    /// <value>The object name.</value>
    public static string objName
    {
        get { return "win_battle_settlement_reward"; }
    }
    #endregion
}
