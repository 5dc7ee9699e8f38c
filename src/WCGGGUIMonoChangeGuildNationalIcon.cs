/*
 * Holds the national icon change panel's parts, with the same field names and types as the guild
 * icon panel: close, confirm and already-changed buttons, a resource item and an icon grid.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoChangeGuildNationalIcon : _AALBasicUIWndMono
{
    public GameObject btnClose;                            // 关闭按钮
    public GameObject btnComfirm;                          // 确认按钮 
    public GameObject btnChanged;                          // 已更换按钮
    public WCGGGUIMonoCommonBattleResItem monoResItem;     // 资源Item
    public WCGGGUIMonoCommonSelectButtonGrid monoIconGrid; // icongrid 
};
