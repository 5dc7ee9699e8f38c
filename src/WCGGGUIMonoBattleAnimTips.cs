using System;
using UnityEngine;
using UnityEngine.UI;

using GarvaFen;

/// <summary>
/// Container that spawns tip instances from tipObj under parentGo.
/// </summary>
public class WCGGGUIMonoBattleAnimTips : _AALBasicUIWndMono
{
    public GameObject parentGo = null;

    public WCGGGUIMonoBattleAnimTip tipObj;

    /// <summary>
    /// Pool bounds for cached tip instances; min_cache_count should not exceed max_cache_count.
    /// </summary>
    public int min_cache_count = 3;
    public int max_cache_count = 10;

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
        get { return "battle_anim_tips"; }
    }
    #endregion
}
