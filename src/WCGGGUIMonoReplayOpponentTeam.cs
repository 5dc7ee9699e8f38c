using System;
using UnityEngine;

using GarvaFen;
/// <summary>
/// 战斗回放队伍栏   
/// </summary>
public class WCGGGUIMonoReplayOpponentTeam : _AALBasicUIWndMono
{
    /// <summary>
    /// Animator used when the team panel is hidden or shown.
    /// </summary>
    public Animator anim;

    public WCGGGUIMonoCommonToggle monoTgeHide;

    /// <summary>
    /// Team grids for the own side and the enemy side.
    /// </summary>
    public WCGGGUIMonoReplayTeamGrid monoTeamGrid_self;
    public WCGGGUIMonoReplayTeamGrid monoTeamGrid_enemy;
    #region 静态函数
    /// <summary>
    /// 资源 文件夹 路径　asset-path
    /// </summary>
    /// <value>The asset path.</value>
    public static string assetPath
    {
        // Prefab folder for the replay team bar.
        get { return "gui/battle"; }
    }
    /// <summary>
    /// Object 对象 名称　objname
    /// </summary>
    /// <value>The object name.</value>
    public static string objName
    {
        get { return "win_replay_team"; }
    }
    #endregion
}
