/*
 * Passes the stat info from a ZALSALIO_017_054_OnCasualStatChged push to
 * onPlayerCasualRecordUpdate on the WCGPlayerRecordMgr singleton.
 */
using UnityEngine;
using ALBasicProtocolPack;
using OBLANOR.p017_CasualOp;

public class WCGGSSubDealer_017_054_OnCasualStatChged : WCGSubDealer < ZALSALIO_017_054_OnCasualStatChged >
{
	public WCGGSSubDealer_017_054_OnCasualStatChged () { }
	
	protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_017_054_OnCasualStatChged  _msg)
	{
        WCGSingleton<WCGPlayerRecordMgr>.instance.onPlayerCasualRecordUpdate(_msg.getStatInfo());
	}
}
