/*
 * Holds the select button, toggle and on/off flag for the UsingThread setting switch.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 通用切换状态按钮（用于设置界面等切换）
/// </summary>
public class WCGGGUIMonoCommonUsingThreadTabItem : GarvaFen._AALBasicUIWndMono
{
    public GameObject btnSelect;
    public bool open;
    public Toggle tgeSelect;
}
