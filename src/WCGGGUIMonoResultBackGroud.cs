using System;
using UnityEngine;
using UnityEngine.UI;

using GarvaFen;

/// <summary>
/// Result background with both scores and the victory, fail or draw image.
/// </summary>
public class WCGGGUIMonoResultBackGroud : _AALBasicUIWndMono
{
    /// <summary>
    /// 自己积分
    /// </summary>
    public Text txtScoreSelf;

    /// <summary>
    /// 对手积分
    /// </summary>
    public Text txtScoreEnemy;

    /// <summary>
    /// 结局图片  胜利
    /// </summary>
    public GameObject victory;

    /// <summary>
    /// 结局图片  失败
    /// </summary>
    public GameObject fail;

    /// <summary>
    /// 结局图片  平局
    /// </summary>
    public GameObject draw;

    #region 静态函数
    /// <summary>
    /// 资源 文件夹 路径　asset-path
    /// </summary>
    /// <value>The asset path.</value>
    public static string assetPath
    {
        // Prefab folder for the result background.
        get { return "gui/battle"; }
    }
    /// <summary>
    /// Object 对象 名称　objname
    /// </summary>
    /// <value>The object name.</value>
    public static string objName
    {
        get { return "battle_result_bk"; }
    }
    #endregion
}
