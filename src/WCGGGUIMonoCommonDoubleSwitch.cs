/*
 * Holds the two objects shown for a switch's open and closed states.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 通用双态按钮，用于某些需要常态文字与开启时文字报错的地方
/// </summary>
public class WCGGGUIMonoCommonDoubleSwitch : GarvaFen._AALBasicUIWndMono
{
    public GameObject openingStateGO;
    public GameObject closingStateGO;
}
