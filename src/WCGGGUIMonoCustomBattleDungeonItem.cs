using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 自定义战斗的地图选项
/// </summary>
public class WCGGGUIMonoCustomBattleDungeonItem : WCGGGUIMonoCommonSelectButton
{
    /// <summary>
    /// 显示解锁状态
    /// </summary>
    public List<GameObject> unlockShow;

    /// <summary>
    /// 显示未解锁状态
    /// </summary>
    public List<GameObject> unlockHide;

    /// <summary>
    /// 解锁描述文字
    /// </summary>
    public Text txtUnlockTip;

    /// <summary>
    /// 显示解锁描述文字的按钮
    /// </summary>
    public GameObject btnLockTip;

    /// <summary>
    /// 显示描述的按钮
    /// </summary>
    public GameObject btnDetail;
}
