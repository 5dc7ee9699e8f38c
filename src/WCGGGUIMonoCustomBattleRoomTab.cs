using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 自定义战斗界面的选项卡
/// </summary>
public class WCGGGUIMonoCustomBattleRoomTab : WCGGGUIMonoCommonToggle
{
    /// <summary>
    /// 基础解锁情况
    /// </summary>
    public WCGGGUIMonoBaseUnlockFuncItem unlockItem;
}
