using System;
using UnityEngine;

using GarvaFen;
/// <summary>
/// 战斗回放控制栏   
/// </summary>
public class WCGGGUIMonoBattleReplayControl : _AALBasicUIWndMono
{
    //返回
    public GameObject btnReturn;
    //开双边迷雾  关双边迷雾
    public WCGGGUIMonoCommonToggle monoTgeWarFog;
    //暂停   继续
    public WCGGGUIMonoCommonToggle monoTgePlay;
    //快进  改变倍率
    public GameObject btnFastFoward;
    /// <summary>
    /// Shows the current replay speed multiplier.
    /// </summary>
    public UnityEngine.UI.Text txtFastFoward;
    #region 静态函数
    /// <summary>
    /// 资源 文件夹 路径　asset-path
    /// </summary>
    /// <value>The asset path.</value>
    public static string assetPath
    {
        // Replay widgets share the battle folder.
        get { return "gui/battle"; }
    }
    /// <summary>
    /// Object 对象 名称　objname
    /// </summary>
    /// <value>The object name.</value>
    public static string objName
    {
        get { return "win_battle_replay_control"; }
    }
    #endregion
}
