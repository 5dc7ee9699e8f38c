/*
 * Grid of battle record items, plus an object for the no-record tip.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoBattleRecordGrid : _TALUGUIMonoGridWnd<WCGGGUIMonoBattleRecordItem>
{
    public GameObject goNoRecordTip;
}
