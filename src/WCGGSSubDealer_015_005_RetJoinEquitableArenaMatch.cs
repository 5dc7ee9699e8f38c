/*
 * Reacts to ZALSALIO_015_005_RetJoinEquitableArenaMatch replies. A null message or any non-success
 * code is dropped silently.
 */
using UnityEngine;
using ALBasicProtocolPack;
using ZALSALIO.p015_EquitableArenaOp;

public class WCGGSSubDealer_015_005_RetJoinEquitableArenaMatch : WCGSubDealer < ZALSALIO_015_005_RetJoinEquitableArenaMatch >
{
	public WCGGSSubDealer_015_005_RetJoinEquitableArenaMatch () { }
	
	protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_015_005_RetJoinEquitableArenaMatch  _msg)
	{
		if (_msg == null || _msg.getErrCode() != (int)EWCGErrorType.ET_Success)
            return;
        // Runs only on success and passes a scale of 0.0 to setContineBtnScale on the arena
        // window.
        WCGGGUIWndEquitableArena.instance.setContineBtnScale(0.0f);
	}
}
