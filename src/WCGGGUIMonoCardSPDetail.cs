/*
 * Spell card detail popup whose static assetPath and objName hide the base members, with its
 * window rect, a close button and description text.
 */
using UnityEngine;
using GarvaFen;
using LitJson;
using UnityEngine.UI;

/// <summary>
/// 法术卡详情说明框
/// </summary>
public class WCGGGUIMonoCardSPDetail : _AALBasicUIWndMono
{
    static public new string assetPath
    {
        get { return "gui/game_gui.unity3d"; }
    }

    static public new string objName
    {
        get { return "win_card_sp_detail"; }
    }

    public RectTransform wndRect;
    public GameObject btnClose;
    public Text txtDesc;

}
