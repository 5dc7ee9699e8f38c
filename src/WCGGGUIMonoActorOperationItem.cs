/*
 * Holds the scene references for one operation entry: a button, an icon, resource cost items, name
 * text with its object, and graphics collected for graying.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using GarvaFen;

/// <summary>
/// BattleActorSelect.prefab里的子项
/// </summary>

public class WCGGGUIMonoActorOperationItem : _AALBasicUIWndMono
{
    public GameObject btnOperation;
    public Image icon;
    public List<WCGGGUIMonoCommonBattleResItem> monoBattleResItemList;
    public List<MaskableGraphic> grayImgList;

    public Text txtName;
    public GameObject goName;
}
