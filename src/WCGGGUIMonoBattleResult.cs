using System;
using UnityEngine;
using UnityEngine.UI;

using GarvaFen;
/// <summary>
/// 战斗结果界面   
/// </summary>
public class WCGGGUIMonoBattleResult : _AALBasicUIWndMono
{

   /// <summary>
   /// 界面打开动化显示动画
   /// </summary>
    public Animator approachAnim;

    /// <summary>
    /// 跳转确认按钮
    /// </summary>
    public GameObject confirmBtn;

    #region 静态函数
    /// <summary>
    /// 资源 文件夹 路径　asset-path
    /// </summary>
    /// <value>The asset path.</value>
    public static string assetPath
    {
        // Prefab folder for the result window.
        get { return "gui/battle"; }
    }
    /// <summary>
    /// Object 对象 名称　objname
    /// </summary>
    /// <value>The object name.</value>
    public static string objName
    {
        get { return "win_battle_result"; }
    }
    #endregion
}
