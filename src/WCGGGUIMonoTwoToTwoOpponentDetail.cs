using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

/// <summary>
/// Detail view of a 2v2 record, loaded from gui/game_gui.
/// </summary>
public class WCGGGUIMonoTwoToTwoOpponentDetail : _AALBasicUIWndMono
{
    public WCGGGUIMonoRecordBase monoRecordBase;

    public List<WCGGGUIMonoRecordOpponent> monoSelfCampList;
    public List<WCGGGUIMonoRecordOpponent> monoEnemyCampList;

    public GameObject btnClose;

    #region 静态函数
    /// <summary>
    /// 资源 文件夹 路径　asset-path
    /// </summary>
    /// <value>The asset path.</value>
    public static string assetPath
    {
        // Same folder as the record window.
        get { return "gui/game_gui"; }
    }
    /// <summary>
    /// Object 对象 名称　objname
    /// </summary>
    /// <value>The object name.</value>
    public static string objName
    {
        get { return "win_record_opponent_detail"; }
    }
    #endregion
}
