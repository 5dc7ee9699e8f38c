using System;
using UnityEngine;
using UnityEngine.UI;

using GarvaFen;

/// <summary>
/// 战斗界面操作栏   
/// </summary>
public class WCGGGUIMonoBattlePreOperationBar : _AALBasicUIWndMono
{
    /// <summary>
    /// 建筑操作栏 Grid
    /// </summary>
    public WCGGGUIMonoBattlePreOperationGrid preOperationGrid;

    #region 静态函数
    /// <summary>
    /// 战斗界面操作栏  资源 文件夹 路径　asset-path
    /// </summary>
    /// <value>The asset path.</value>
    public static string assetPath
    {
        // Together with objName, locates this bar's prefab.
        get { return "gui/battle"; }
    }
    /// <summary>
    /// Object 对象 名称　objname
    /// </summary>
    /// <value>The object name.</value>
    public static string objName
    {
        get { return "win_battle_preoperation_bar"; }
    }
    #endregion

    
}
