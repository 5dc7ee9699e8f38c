using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using GarvaFen;
/// <summary>
/// 战斗回放顶部栏   
/// </summary>
public class WCGGGUIMonoReplayTopBar : _AALBasicUIWndMono
{
    //ping的颜色展现方式
    public Color hightPing;
    /// <summary>
    /// Along with hightPing, the three colours chosen by ping level.
    /// </summary>
    public Color midPing;
    public Color lowPing;
    //ping值颜色的改变
    public GameObject pingDotBtn;
    /// <summary>
    /// Graphics recoloured to the ping colour.
    /// </summary>
    public List<Graphic> chgColorList;

    //主场景 剩余时间
    public Text remainingTime;
    //双方阵营数据
    public WCGGGUIMonoTopBarCampObjDate selfPlayerDate;
    /// <summary>
    /// Data for the enemy camp, mirroring selfPlayerDate.
    /// </summary>
    public WCGGGUIMonoTopBarCampObjDate enemyPlayerDate;
    //Ping与帧数的子UI
    public WCGGGUIMonoBattleFpsAndPing _m_wBattleFpsAndPingSubWnd;

    //消失的时间
    public float scoreTriggerTime;
    /// <summary>
    /// Paired with scoreTriggerTime; the delay before the base tip disappears.
    /// </summary>
    public float baseTriggerTime;
    #region 静态函数
    /// <summary>
    /// 资源 文件夹 路径　asset-path
    /// </summary>
    /// <value>The asset path.</value>
    public static string assetPath
    {
        // Prefab folder for the replay top bar.
        get { return "gui/battle"; }
    }
    /// <summary>
    /// Object 对象 名称　objname
    /// </summary>
    /// <value>The object name.</value>
    public static string objName
    {
        get { return "win_replay_topbar"; }
    }
    #endregion
}
