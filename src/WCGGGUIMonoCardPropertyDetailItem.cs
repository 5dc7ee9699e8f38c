/*
 * One property detail row, plus a serializable pair of a property type and an arrow rect. The row
 * holds an array of these arrows, an icon, a content text, a name text and an array of graphics
 * named for colour control.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each entry ties one EWCGPropertyType to its arrow rect.
/// </summary>
[System.Serializable]
public class WCGGUIPropertyDetailArrowUI
{
    public EWCGPropertyType propertyType;
    public RectTransform arrowRect;
}
public class WCGGGUIMonoCardPropertyDetailItem : GarvaFen._AALBasicUIWndMono
{
    public Image                            imgIcon;
    public WCGGUIPropertyDetailArrowUI[]    arrowList;
    public Text                             txtContent;
    public Text                             txtPropertyName;
    public Graphic[]                        colorCtrlList;
}
