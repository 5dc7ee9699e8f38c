/*
 * Reacts to ZALSALIO_016_013_RetAchieveDone replies. A non-success code opens a one-button dialog
 * keyed "#*Achieve_error_" plus the numeric code; code 3, for example, gives "#*Achieve_error_3".
 * Success does nothing further.
 */
using UnityEngine;
using ALBasicProtocolPack;
using ZALSALIO.p016_ActivityOp;

public class WCGGSSubDealer_016_013_RetAchieveDone : WCGSubDealer < ZALSALIO_016_013_RetAchieveDone >
{
	public WCGGSSubDealer_016_013_RetAchieveDone () { }
	
	protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_016_013_RetAchieveDone  _msg)
	{
		if (_msg == null)
            return;
        if (_msg.getErrCode() != (int)EWCGErrorType.ET_Success)
        {
            WCGPMesMgr.instance.showOneBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*Achieve_error_" + _msg.getErrCode()), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*ok"), null);
            return;
        }
	}
}
