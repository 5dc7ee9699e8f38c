/*
 * Reacts to ZALSALIO_015_004_RetOpenEquitableArena replies. Error codes other than ET_Success go
 * to the center tip window and stop there.
 */
using UnityEngine;
using ALBasicProtocolPack;
using ZALSALIO.p015_EquitableArenaOp;

public class WCGGSSubDealer_015_004_RetOpenEquitableArena : WCGSubDealer < ZALSALIO_015_004_RetOpenEquitableArena >
{
	public WCGGSSubDealer_015_004_RetOpenEquitableArena () { }
	
	protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_015_004_RetOpenEquitableArena  _msg)
	{
		if (_msg == null)
            return;
		if (_msg.getErrCode() != (int)EWCGErrorType.ET_Success)
        {
            WCGGGUIWndCenterTips.instance.showErrorInfo((EWCGErrorType)_msg.getErrCode());
            return;
        }
        // The int arena type is cast to EWCGEquitableArenaType, the manager's getCorrectEAInfo
        // looks up the matching info, and the window opens its detail view with that result.
        WCGGGUIWndEquitableArena.instance.enterEquitableArenaDetail(WCGSingleton<WCGEquitableArenaMgr>.instance.getCorrectEAInfo((EWCGEquitableArenaType)_msg.getArenaType()));
	}
}
