using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;
/// <summary>
/// 单一战役 单一阵营 数据分析
/// </summary>
public class WCGGGUIMonoDataAnalysis : _AALBasicUIWndMono
{
    /// <summary>
    /// 数据分析 界面关闭按钮
    /// </summary>
    public GameObject closeBtn;

    /// <summary>
    /// 整场战役通过tab栏 切换数据分析---数据格展示内容
    /// </summary>
    public List<WCGGGUIMonoBattleDataAnalysisTabItem> _m_lDataAnalysisTabList;
    /// <summary>
    /// The tab's DataAnalysisType picks which one of these three grids is shown.
    /// </summary>
    public WCGGGUIMonoActorDataAnalysisGrid actorDataAnalysisGrid;
    public WCGGGUIMonoHeroDataAnalysisGrid heroDataAnalysisGrid;
    public WCGGGUIMonoResourceDataAnalysisGrid resourceDataAnalysisGrid;

    /// <summary>
    /// 默认打开数据分析界面中的数据栏类型  DataAnalysisType
    /// </summary>
    public DataAnalysisType defauleDataGridType;

    #region 静态函数
    /// <summary>
    /// 资源 文件夹 路径　asset-path
    /// </summary>
    /// <value>The asset path.</value>
    public static string assetPath
    {
        // Prefab folder for the data analysis window.
        get { return "gui/battle"; }
    }
    /// <summary>
    /// Object 对象 名称　objname
    /// </summary>
    /// <value>The object name.</value>
    public static string objName
    {
        get { return "battle_dataAnalysis"; }
    }
    #endregion
}
