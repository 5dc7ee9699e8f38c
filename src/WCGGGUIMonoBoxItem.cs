/*
 * Pairs a resource type with a text label, and holds a box entry's type, cost display and detail,
 * select and draw buttons.
 */
using System;
using UnityEngine.UI;
using UnityEngine;

[Serializable]
public class ResourceWasteAnalysisItemData
{
    public EWCGResouceType type;
    public Text infoText;
}

public class WCGGGUIMonoBoxItem : GarvaFen._AALBasicUIWndMono
{
    public EWCGBoxType boxType;
    public WCGGGUIMonoCommonBattleResItem monoCostItem;
    public GameObject btnDetail;
	public GameObject btnSelect;
    public GameObject btnDraw;
}
