/*
 * Reacts to ZALSALIO_017_006_RetJoinCasualMatch replies; success needs no action.
 */
using UnityEngine;
using ALBasicProtocolPack;
using OBLANOR.p017_CasualOp;

public class WCGGSSubDealer_017_006_RetJoinCasualMatch : WCGSubDealer < ZALSALIO_017_006_RetJoinCasualMatch >
{
	public WCGGSSubDealer_017_006_RetJoinCasualMatch () { }
	
	protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_017_006_RetJoinCasualMatch  _msg)
	{
		if (_msg.getErrCode() != (int)EWCGErrorType.ET_Success)
        {
            // Casting to EWCGErrorType makes the concatenation use the enum member name, or the
            // number when no member matches, so the dialog key is "#*ErrorType_" plus that text.
            WCGPMesMgr.instance.showOneBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*ErrorType_" + (EWCGErrorType)_msg.getErrCode()), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*Confirm"), null);
            return;
        }
	}
}
