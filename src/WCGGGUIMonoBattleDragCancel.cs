using System;
using UnityEngine;
using UnityEngine.UI;

using GarvaFen;

/// <summary>
/// 技能和建筑放置取消栏   
/// </summary>
public class WCGGGUIMonoBattleDragCancel : _AALBasicUIWndMono {

    /// <summary>
    /// 放置主角技能取消       item
    /// </summary>
    public WCGGGUIMonoDragCancelItem heroSkillCancelItem;


    /// <summary>
    /// 放置兵种技能取消       item
    /// </summary>
    public WCGGGUIMonoDragCancelItem teamSkillCancelItem;

    /// <summary>
    /// 放置建筑的系统操作       item
    /// </summary>
    public WCGGGUIMonoDragCancelItem dragBuildingCancelItem;

    #region 静态函数
    /// <summary>
    /// 资源 文件夹 路径　asset-path
    /// </summary>
    /// <value>The asset path.</value>
    public static string assetPath
    {
        // Shares its folder with the other battle widgets; only objName tells the prefabs apart.
        get { return "gui/battle"; }
    }
    /// <summary>
    /// Object 对象 名称　objname
    /// </summary>
    /// <value>The object name.</value>
    public static string objName
    {
        get { return "win_hero_skill_cancel"; }
    }
    #endregion
}
