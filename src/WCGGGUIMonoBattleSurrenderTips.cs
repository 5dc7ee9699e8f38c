/*
 * Surrender tip window whose static assetPath and objName hide the base members, with one Text for
 * the tip message.
 */
using UnityEngine;
using UnityEngine.UI;

using GarvaFen;
using LitJson;
public class WCGGGUIMonoBattleSurrenderTips : _AALBasicUIWndMono
{
    static public new string assetPath
    {
        get { return "gui/battle.unity3d"; }
    }
    static public new string objName
    {
        get { return "battle_surrender_tip"; }
    }

    public Text txtSurrenderTip;
}
