/*
 * Battle task window that joins the task panel, a show/hide button, and two object lists for the
 * shown and hidden states; its static assetPath and objName hide the base members and resolve by
 * compile-time type.
 */
using UnityEngine;
using System.Collections.Generic;

using GarvaFen;
using UnityEngine.UI;
using LitJson;

public class WCGGGUIMonoBattleTask : _AALBasicUIWndMono
{
    /// <summary>
    /// 战斗任务UI，显示任务列表，废弃与隐藏列表使用的节点
    /// </summary>
    public WCGGGUIMonoBattleTaskPanl battle_task_panel;
    /// <summary>
    /// GUI默认按钮节点
    /// </summary>
    public GameObject showHideBtn;

    public List<GameObject> showStateGoList;
    public List<GameObject> hideStateGoList;

    static public new string assetPath
    {
        get { return "gui/battle.unity3d"; }
    }
    static public new string objName
    {
        get { return "win_battle_task"; }
    }
}
