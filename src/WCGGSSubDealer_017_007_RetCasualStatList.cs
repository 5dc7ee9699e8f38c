/*
 * Hands the stat list from a ZALSALIO_017_007_RetCasualStatList reply to
 * onReceivePlayerCasualRecordData on the WCGPlayerRecordMgr singleton.
 */
using UnityEngine;
using ALBasicProtocolPack;
using OBLANOR.p017_CasualOp;

public class WCGGSSubDealer_017_017_RetCasualStatList : WCGSubDealer < ZALSALIO_017_007_RetCasualStatList >
{
	public WCGGSSubDealer_017_017_RetCasualStatList () { }
	
	protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_017_007_RetCasualStatList  _msg)
	{
		WCGSingleton<WCGPlayerRecordMgr>.instance.onReceivePlayerCasualRecordData(_msg.getStatList());
	}
}
