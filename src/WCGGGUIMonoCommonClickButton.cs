/*
 * Holds the select button, icon images and name text for a common clickable grid item.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 通用按钮样式
/// </summary>
public class WCGGGUIMonoCommonClickButton : GarvaFen._TALUGUIMonoGridItem
{
    public GameObject btnSelect;
    public RawImage tex_icon;
    public Image icon;
    public Text txtName;
}
