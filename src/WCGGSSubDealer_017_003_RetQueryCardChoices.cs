/*
 * Passes the whole ZALSALIO_017_003_RetQueryCardChoices reply to SetBaseData on the
 * WCGRandomCardsMgr singleton.
 */
using UnityEngine;
using ALBasicProtocolPack;
using OBLANOR.p017_CasualOp;

public class WCGGSSubDealer_017_003_RetQueryCardChoices : WCGSubDealer < ZALSALIO_017_003_RetQueryCardChoices >
{
	public WCGGSSubDealer_017_003_RetQueryCardChoices () { }
	
	protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_017_003_RetQueryCardChoices  _msg)
	{
        WCGSingleton<WCGRandomCardsMgr>.instance.SetBaseData(_msg);
	}
}
