/*
 * Reacts to ZALSALIO_015_003_RetPickUpEquitableArenaBalanceBox replies. A null message is ignored.
 * Any code other than ET_Success is cast back to EWCGErrorType, shown in the center tip window,
 * and ends handling. Success closes the arena detail through hideDetail.
 */
using UnityEngine;
using ALBasicProtocolPack;
using ZALSALIO.p015_EquitableArenaOp;

public class WCGGSSubDealer_015_003_RetPickUpEquitableArenaBalanceBox : WCGSubDealer < ZALSALIO_015_003_RetPickUpEquitableArenaBalanceBox >
{
	public WCGGSSubDealer_015_003_RetPickUpEquitableArenaBalanceBox () { }
	
	protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_015_003_RetPickUpEquitableArenaBalanceBox  _msg)
	{
		if (_msg == null)
            return;
        if (_msg.getErrCode() != (int)EWCGErrorType.ET_Success)
        {
            WCGGGUIWndCenterTips.instance.showErrorInfo((EWCGErrorType)_msg.getErrCode());
            return;
        }
        WCGGGUIWndEquitableArena.instance.hideDetail();
	}
}
