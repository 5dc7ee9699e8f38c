/*
 * Settlement guild group with count and bonus texts and a weekly-max tip.
 */
using UnityEngine;
using GarvaFen;
using LitJson;
using UnityEngine.UI;

public class WCGGGUIMonoBattleSettlementGuildGroup : _AALBasicUIWndMono 
{
    public Text txtCount;
    public Text txtGuildPlus;
    public GameObject goWeekMaxTouchTip;
}
