using UnityEngine;
using UnityEngine.UI;

using GarvaFen;
using _ALGameDataPackage_;

/// <summary>
/// 战斗结算奖励界面   
/// </summary>
public class WCGGGUIMonoSettlementRewardGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoCommonRewardItem>
{

}
