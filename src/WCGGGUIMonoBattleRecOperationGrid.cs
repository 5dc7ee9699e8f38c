using UnityEngine;
using UnityEngine.UI;

using GarvaFen;

/// <summary>
/// 战斗界面操作栏 棋盘
/// </summary>
public class WCGGGUIMonoBattleRecOperationGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoBattleRecOperationItem>
{
    /// <summary>
    /// 动画对象  
    /// </summary>
    public Animator animator = null; 
}
