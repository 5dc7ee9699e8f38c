/*
 * Non-operation half of the blood window. Its three lists hold serializable pairs that tie an enum
 * value to a blood bar, a resource tip or a special hurt tip.
 */
using UnityEngine;
using System.Collections.Generic;
using GarvaFen;

/// <summary>
/// 血条非操作部分
/// </summary>
public class WCGGGUIMonoBloodNoOp : _AALBasicUIWndMono
{
    public List<WCGGGUIMonoBloodBarUI> monoBloodBarList;
    public List<WCGGGUIMonoResTipUI> res_tip_obj_List;

    public List<WCGGGUIMonoSpecialHurtTipUI> specialHurt_tip_obj_List;

    public static string assetPath
    {
        get
        {
            return @"gui/battle";
        }
    }

    public static string objName
    {
        get { return "win_blood_noop"; }
    }
}

/// <summary>
/// Pairs a resource tip type with its tip object so each entry can be set in the inspector.
/// </summary>
[System.Serializable]
public class WCGGGUIMonoResTipUI
{
    public EWCGResourceTipType tip_type;
    public WCGGGUIMonoResourceTipInfo resTipObj;
}

/// <summary>
/// Pairs a blood bar type with the bar it shows.
/// </summary>
[System.Serializable]
public class WCGGGUIMonoBloodBarUI
{
    public EWCGBloodBarType bar_type;
    public WCGGGUIMonoBloodBar monoBloodBar;
}

[System.Serializable]
public class WCGGGUIMonoSpecialHurtTipUI
{
    public EWCGSpecialHurtTipType tip_type;
    public WCGGGUIMonoSpecialHurtTipInfo resTipObj;
}
