using System;
using UnityEngine;
using UnityEngine.UI;

using GarvaFen;
/// <summary>
/// 战斗结算分数界面的  总体背景UI
/// </summary>
public class WCGGGUIMonoGradeBackGroud : _AALBasicUIWndMono
{
    /// <summary>
    /// Show and hide animations for the grade background.
    /// </summary>
    public Animation hideAnim;
    public Animation showAnim;
    public RectTransform rectGrade;

    #region 静态函数
    /// <summary>
    /// 资源 文件夹 路径　asset-path
    /// </summary>
    /// <value>The asset path.</value>
    public static string assetPath
    {
        // Prefab folder for the grade background.
        get { return "gui/battle"; }
    }
    /// <summary>
    /// Object 对象 名称　objname
    /// </summary>
    /// <value>The object name.</value>
    public static string objName
    {
        get { return "battle_result_grade_bk"; }
    }
    #endregion
}
