/*
 * National icon selection panel laid out like the icon list: an icon grid and close, quit and
 * confirm buttons, referenced by the creation window.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoGuildCreateNationalList : _AALBasicUIWndMono
{
    public WCGGGUIMonoCommonSelectButtonGrid monoIconGrid;      // icon grid
    public GameObject btnClose;                                 // 取消
    public GameObject btnQuit;                                  // 返回
    public GameObject btnConfirm;                               // 确认
};
