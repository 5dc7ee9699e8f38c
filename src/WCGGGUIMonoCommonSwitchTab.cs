/*
 * Holds the select button, toggle and on state of a general settings switch tab.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 通用切换状态按钮（用于设置界面等切换）
/// </summary>
public class WCGGGUIMonoCommonSwitchTab : GarvaFen._AALBasicUIWndMono
{
    public GameObject btnSelect;
    public bool isOn;
    public Toggle tgeSelect;
}
