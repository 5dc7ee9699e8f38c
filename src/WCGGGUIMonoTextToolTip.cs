using System;
using UnityEngine;
using UnityEngine.UI;

using GarvaFen;

/// <summary>
/// Tooltip window that shows a single line of description text; the static assetPath and objName
/// pair names the prefab it loads from.
/// </summary>
public class WCGGGUIMonoTextToolTip : _AALBasicUIWndMono
{
    public Text txtDesc;

    #region 静态函数
    /// <summary>
    /// 资源 文件夹 路径　asset-path
    /// </summary>
    /// <value>The asset path.</value>
    public static string assetPath
    {
        // This folder, together with objName below, locates the prefab, so renaming either breaks
        // loading.
        get { return "gui/battle"; }
    }
    /// <summary>
    /// Object 对象 名称　objname
    /// </summary>
    /// <value>The object name.</value>
    public static string objName
    {
        get { return "win_text_tooltip"; }
    }
    #endregion
}
