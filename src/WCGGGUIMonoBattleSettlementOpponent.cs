using System;
using UnityEngine;

using GarvaFen;

/// <summary>
/// 战斗结算展示界面   
/// </summary>
public class WCGGGUIMonoBattleSettlementOpponent : _AALBasicUIWndMono
{
    /// <summary>
    /// 界面的Data   我方阵营
    /// </summary>
    public WCGGGUIMonoBattleSettlementPlayerGrid selfCamMono;

    /// <summary>
    /// 界面的Data   敌方阵营
    /// </summary>
    public WCGGGUIMonoBattleSettlementPlayerGrid enemyCamMono;

    /// <summary>
    /// 荣誉说明列表
    /// </summary>
    public WCGGGUIMonoBattleSettlementHonorDetailGrid honorDetailMono;

    /// <summary>
    /// 查看数据分析按钮
    /// </summary>
    public GameObject btnViewData;

    /// <summary>
    /// 确认按钮
    /// </summary>
    public GameObject btnComfirm;

    #region 静态函数
    /// <summary>
    /// 资源 文件夹 路径　asset-path
    /// </summary>
    /// <value>The asset path.</value>
    public static string assetPath
    {
        // Prefab folder for the settlement window.
        get { return "gui/battle"; }
    }
    /// <summary>
    /// Object 对象 名称　objname
    /// </summary>
    /// <value>The object name.</value>
    public static string objName
    {
        get { return "win_battle_settlement_opponent"; }
    }
    #endregion
}
