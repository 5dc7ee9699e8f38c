using System;
using UnityEngine;

using GarvaFen;
/// <summary>
/// 战斗回放资源栏   
/// </summary>
public class WCGGGUIMonoBattleReplayRes : _AALBasicUIWndMono
{
    /// <summary>
    /// Animator used when monoTgeHide shows or hides the panel.
    /// </summary>
    public Animator anim;

    public WCGGGUIMonoCommonToggle monoTgeHide;

    /// <summary>
    /// Left and right resource grids, one for each side.
    /// </summary>
    public WCGGGUIMonoOpponentResGrid monoOpponentResGrid_left;
    public WCGGGUIMonoOpponentResGrid monoOpponentResGrid_right;
    #region 静态函数
    /// <summary>
    /// 资源 文件夹 路径　asset-path
    /// </summary>
    /// <value>The asset path.</value>
    public static string assetPath
    {
        // Prefab folder for the replay resource bar.
        get { return "gui/battle"; }
    }
    /// <summary>
    /// Object 对象 名称　objname
    /// </summary>
    /// <value>The object name.</value>
    public static string objName
    {
        get { return "win_replay_res"; }
    }
    #endregion
}
