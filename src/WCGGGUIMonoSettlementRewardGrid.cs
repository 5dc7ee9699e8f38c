using UnityEngine;
using UnityEngine.UI;

using GarvaFen;
/// <summary>
/// 战斗结算奖励界面   
/// </summary>
public class WCGGGUIMonoSettlementRewardGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoCommonRewardItem>
{

}
