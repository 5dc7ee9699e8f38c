using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using GarvaFen;

/// <summary>
/// Serializable so the Inspector can pair each event type with its item.
/// </summary>
[System.Serializable]
public class WCGGGUIMonoHyperItem {

    /// <summary>
    /// 快捷栏事件类型
    /// </summary>
    public EWCGEventType eventType;

    /// <summary>
    /// 对应item 对象
    /// </summary>
    public WCGGGUIMonoBattleHyperLinkItem battleHyperMono = null;

}

/// <summary>
/// Quick-link bar; entries in battleHyperMonoList map event types to items, and hyperlinkWndNum
/// sets how many items show on each screen.
/// </summary>
public class WCGGGUIMonoBattleHyperLinkBar : _TALUGUIMonoCustomContainerWnd
{
    /// <summary>
    /// 每屏快捷事件item 的个数
    /// </summary>
    public int hyperlinkWndNum;
    /// <summary>
    /// Lookup by eventType presumably expects each type at most once in this list.
    /// </summary>
    public List<WCGGGUIMonoHyperItem> battleHyperMonoList;

    #region 静态函数
    /// <summary>
    /// 资源 文件夹 路径　asset-path
    /// </summary>
    /// <value>The asset path.</value>
    public static string assetPath
    {
        get { return "gui/battle"; }
    }
    /// <summary>
    /// Object 对象 名称　objname
    /// </summary>
    /// <value>The object name.</value>
    public static string objName
    {
        get { return "win_battle_hyperlink_bar"; }
    }
    #endregion
}
