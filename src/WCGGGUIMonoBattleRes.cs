using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using GarvaFen;

/// <summary>
/// 战斗左上角 资源UI栏
/// </summary>
public class WCGGGUIMonoBattleRes : _AALBasicUIWndMono
{
    /// <summary>
    /// Top-left battle resource panel.
    /// </summary>
    public Animator anim;
    //黄金 进度条 黄金值文本
    public Slider sldGold;
    public Text txtGoldProgress;

    // 粗糙

    public Text txtRoughProgress;

    //人口 进度条
    public List<Slider> sldHuman;

    //进度条上 当前/总进度  文本
    public Text txtHumanPorgress;

    //实时人口存量
    public Slider sldEnablePopulation;

    #region 静态函数
    /// <summary>
    /// 资源 文件夹 路径　asset-path
    /// </summary>
    /// <value>The asset path.</value>
    public static string assetPath
    {
        // Prefab folder for the resource panel.
        get { return "gui/battle"; }
    }
    /// <summary>
    /// Object 对象 名称　objname
    /// </summary>
    /// <value>The object name.</value>
    public static string objName
    {
        get { return "win_battle_res"; }
    }
    #endregion
}
