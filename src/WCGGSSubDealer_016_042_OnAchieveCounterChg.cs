/*
 * Forwards the achievement id and new counter from a non-null
 * ZALSALIO_016_042_OnAchieveCounterChged push to WCGAchieveMgr.onCounterChg.
 */
using UnityEngine;
using ALBasicProtocolPack;
using ZALSALIO.p016_ActivityOp;

public class WCGGSSubDealer_016_042_OnAchieveCounterChg : WCGSubDealer < ZALSALIO_016_042_OnAchieveCounterChged >
{
	public WCGGSSubDealer_016_042_OnAchieveCounterChg () { }
	
	protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_016_042_OnAchieveCounterChged  _msg)
	{
		if (_msg == null)
            return;
        WCGSingleton<WCGAchieveMgr>.instance.onCounterChg(_msg.getAchieveId(), _msg.getNewCounter());
	}
}
