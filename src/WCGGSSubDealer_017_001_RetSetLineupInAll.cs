/*
 * Reacts to ZALSALIO_017_001_RetSetLineupInAll replies; success needs no action.
 */
using UnityEngine;
using ALBasicProtocolPack;
using OBLANOR.p017_CasualOp;

public class WCGGSSubDealer_017_001_RetSetLineupInAll : WCGSubDealer < ZALSALIO_017_001_RetSetLineupInAll >
{
	public WCGGSSubDealer_017_001_RetSetLineupInAll () { }
	
	protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_017_001_RetSetLineupInAll  _msg)
	{
		if (_msg.getErrCode() != (int)EWCGErrorType.ET_Success)
        {
            // Casting to EWCGErrorType makes the concatenation use the enum member name, or the
            // number when no member matches. The dialog key is therefore "#*ErrorType_" plus that
            // text.
            WCGPMesMgr.instance.showOneBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*ErrorType_" + (EWCGErrorType)_msg.getErrCode()), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*Confirm"), null);
            return;
        }
	}
}
