/*
 * Grid window of upgradable card items plus one extra GameObject, goNoItemTip.
 */
using UnityEngine;
using GarvaFen;

/// <summary>
/// 可升级的卡牌列表界面
/// </summary>
public class WCGGGUIMonoCanUpCardGrid : _TALUGUIMonoGridWnd<WCGGGUIMonoCanUpCardItem>
{
    public GameObject goNoItemTip;
}
