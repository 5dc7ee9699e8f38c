using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 二对二显示的阵营信息
/// </summary>
public class WCGGGUIMonoCustomBattleTwoToTwoOpponens : GarvaFen._TALUGUIMonoGridItem
{
    /// <summary>
    /// 自己阵营
    /// </summary>
    public List<WCGGGUIMonoCustomBattleOpponent> monoSelfCampList;

    /// <summary>
    /// 敌对阵营
    /// </summary>
    public List<WCGGGUIMonoCustomBattleOpponent> monoEnemyCampList;
}
