using System;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

/// <summary>
/// Match-record window; it loads from gui/game_gui, not gui/battle.
/// </summary>
public class WCGGGUIMonoBattleRecord : _AALBasicUIWndMono
{
    public WCGGGUIMonoBattleRecordGrid monoBattleRecordGrid;
    public GameObject btnClose;

    #region 静态函数
    /// <summary>
    /// 资源 文件夹 路径　asset-path
    /// </summary>
    /// <value>The asset path.</value>
    public static string assetPath
    {
        // Unlike most of the battle widgets, this prefab sits in gui/game_gui.
        get { return "gui/game_gui"; }
    }
    /// <summary>
    /// Object 对象 名称　objname
    /// </summary>
    /// <value>The object name.</value>
    public static string objName
    {
        get { return "win_battle_record"; }
    }
    #endregion
}
