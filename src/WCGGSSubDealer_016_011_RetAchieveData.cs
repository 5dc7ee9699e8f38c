/*
 * Hands the achievement info list from a ZALSALIO_016_011_RetAchieveData reply to RetAchieveList
 * on the WCGAchieveMgr singleton, skipping null messages.
 */
using UnityEngine;
using ALBasicProtocolPack;
using ZALSALIO.p016_ActivityOp;

public class WCGGSSubDealer_016_011_RetAchieveData : WCGSubDealer < ZALSALIO_016_011_RetAchieveData >
{
	public WCGGSSubDealer_016_011_RetAchieveData () { }
	
	protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_016_011_RetAchieveData  _msg)
	{
		if (_msg == null)
            return;
		WCGSingleton<WCGAchieveMgr>.instance.RetAchieveList(_msg.getAchieveInfoList());
	}
}
