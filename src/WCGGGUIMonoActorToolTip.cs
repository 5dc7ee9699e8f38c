/*
 * Holds references for the card tooltip window in the battle GUI: its icon, texts, property rows,
 * talent grid, property node and unlock-tip node. Its static assetPath and objName hide the base
 * class's members with these values.
 */
using GarvaFen;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class WCGGGUIMonoActorToolTip : _AALBasicUIWndMono
{
    public static new string assetPath
    {
        get
        {
            return "gui/battle";
        }
    }

    public static new string objName
    {
        get
        {
            return "win_card_tooltip";
        }
    }

    public Image imgIcon;

    public Text txtName;

    public Text txtType;

    public List<WCGGGUIMonoActorPropItem> propList;

    public WCGGGUIMonoCardTalentGrid monoTalentGrid;

    public GameObject propNode;

    public GameObject unlockTipNode;

    public Text txtDesc;
}
