/*
 * Icon selection panel with an icon grid and close, quit and confirm buttons; the creation window
 * holds one as a field.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoGuildCreateIconList : _AALBasicUIWndMono
{
    public WCGGGUIMonoCommonSelectButtonGrid monoIconGrid;      // icon grid
    public GameObject btnClose;                                 // 取消
    public GameObject btnQuit;                                  // 返回
    public GameObject btnConfirm;                               // 确认
};
