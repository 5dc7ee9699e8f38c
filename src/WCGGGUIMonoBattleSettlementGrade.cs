/*
 * Settlement grade window whose static assetPath and objName hide the base members, with show and
 * hide animations, a grade rect, unlock-function texts and a continue button.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using GarvaFen;
public class WCGGGUIMonoBattleSettlementGrade: _AALBasicUIWndMono
{
    static public new string assetPath
    {
        get { return "gui/battle.unity3d"; }
    }
    static public new string objName
    {
        get { return "battle_result_grade_bk"; }
    }

    public Animation hideAnim;
    public Animation showAnim;

    public RectTransform rectGrade;

    public List<Text> unlockFuncTextList;

    public GameObject btnContinue;
}
