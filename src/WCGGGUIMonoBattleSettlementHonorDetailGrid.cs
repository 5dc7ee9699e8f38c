/*
 * Grid window of honor detail items with close and background buttons.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoBattleSettlementHonorDetailGrid : _TALUGUIMonoGridWnd<WCGGGUIMonoBattleSettlementHonorDetail>
{
    public GameObject closeBtn;
    public GameObject BGBtn;
}
