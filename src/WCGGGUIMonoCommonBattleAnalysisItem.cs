using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 战斗结束分析界面战斗数据单元
/// </summary>
public class WCGGGUIMonoCommonBattleAnalysisItem : WCGGGUIMonoCommonAnalysisItem
{
    /// <summary>
    /// 资源数据
    /// </summary>
    public List<ResourceAnalysisItemData> resourceDataList;

    /// <summary>
    /// 英雄详细信息数据（可为结算雷达图）
    /// </summary>
    public List<ActorDataItem> actorSumDataList;

    /// <summary>
    /// 玩家详细信息数据（可为结算雷达图）
    /// </summary>
    public List<PlayerDataItem> playerDataList;
}
