/*
 * Gives the new achievement info from a ZALSALIO_016_041_OnAchieveDoneInfo push to onStepChg on
 * the WCGAchieveMgr singleton, ignoring a null message.
 */
using UnityEngine;
using ALBasicProtocolPack;
using ZALSALIO.p016_ActivityOp;

public class WCGGSSubDealer_016_041_OnAchieveDoneInfo : WCGSubDealer < ZALSALIO_016_041_OnAchieveDoneInfo >
{
	public WCGGSSubDealer_016_041_OnAchieveDoneInfo () { }
	
	protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_016_041_OnAchieveDoneInfo  _msg)
	{
		if (_msg == null)
            return;
        WCGSingleton<WCGAchieveMgr>.instance.onStepChg(_msg.getNewAchieveInfo());
	}
}
