/*
 * Settlement item group holding the reward item grid.
 */
using UnityEngine;
using GarvaFen;
using LitJson;
public class WCGGGUIMonoBattleSettlementItemGroup : _AALBasicUIWndMono 
{
    public WCGGGUIMonoCommonItemGrid monoRewardItemGrid;
}
