/*
 * Reacts to ZALSALIO_016_003_RetActivityDone replies. A non-success code opens a one-button dialog
 * whose text key is "#*Activity_error_" plus the numeric code; code 5, for example, gives
 * "#*Activity_error_5". Success does nothing further.
 */
using UnityEngine;
using ALBasicProtocolPack;
using ZALSALIO.p016_ActivityOp;

public class WCGGSSubDealer_016_003_RetActivityDone : WCGSubDealer < ZALSALIO_016_003_RetActivityDone >
{
	public WCGGSSubDealer_016_003_RetActivityDone () { }
	
	protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_016_003_RetActivityDone  _msg)
	{
		if (_msg == null)
            return;
        if (_msg.getErrCode() != (int)EWCGErrorType.ET_Success)
        {
            WCGPMesMgr.instance.showOneBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*Activity_error_" + _msg.getErrCode()), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*ok"), null);
            return;
        }
	}
}
