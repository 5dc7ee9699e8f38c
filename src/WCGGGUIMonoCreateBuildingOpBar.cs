/*
 * Confirmation bar for building creation: confirm and cancel buttons, resource cost items,
 * grayable graphics and a scale range.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using GarvaFen;

/// <summary>
/// 血条组件部分
/// 创建部队提示
/// </summary>
public class WCGGGUIMonoCreateBuildingOpBar : _AALBasicUIWndMono
{
    public GameObject btnConfirm;
    public GameObject btnCancel;
    public List<WCGGGUIMonoCommonBattleResItem> costResList;

    public List<MaskableGraphic> grayImgList;

    public float maxScale;
    public float minScale;

}
