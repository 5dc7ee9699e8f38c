/*
 * Holds the parts of the guild icon change panel: close, confirm and already-changed buttons, a
 * resource item and a selectable icon grid, with no behaviour of its own.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoChangeGuildIcon : _AALBasicUIWndMono
{
    public GameObject btnClose;                           // 关闭按钮
    public GameObject btnComfirm;                         // 确认按钮 
    public GameObject btnChanged;                         // 已更换按钮
    public WCGGGUIMonoCommonBattleResItem monoResItem;    // 资源Item
    public WCGGGUIMonoCommonSelectButtonGrid monoIconGrid;// icongrid 
};
