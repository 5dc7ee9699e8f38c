using UnityEngine;
using UnityEngine.UI;

using GarvaFen;

/// <summary>
/// 战斗界面操作栏 棋盘
/// </summary>
public class WCGGGUIMonoBattlePreOperationGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoBattlePreOperationItem>
{

    /// <summary>
    /// item 按钮
    /// </summary>
    public GameObject button;
    /// <summary>
    /// 动画对象  
    /// </summary>
    public Animator animator = null;

    /// <summary>
    /// 建筑被移动到该区域自动取消放置
    /// </summary>
    public GameObject removeGo = null;

    /// <summary>
    /// Unlike removeGo, this field has no description in the code.
    /// </summary>
    public GameObject moveGo = null;

    /// <summary>
    /// A scale of 0.5 shrinks a dragged item to half its size.
    /// </summary>
    public float itemScaleMiniRatio = 0.5f;

    /// <summary>
    /// Drag distance, in UI units, that must be passed before a move counts as a drag.
    /// </summary>
    public float itemMoveTriggerRange = 122;
}
