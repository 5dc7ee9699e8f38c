/*
 * Reacts to ZALSALIO_017_005_RetChooseRace replies. Errors are shown in a one-button dialog and
 * stop handling.
 */
using UnityEngine;
using ALBasicProtocolPack;
using OBLANOR.p017_CasualOp;

public class WCGGSSubDealer_017_005_RetChooseRace : WCGSubDealer < ZALSALIO_017_005_RetChooseRace >
{
	public WCGGSSubDealer_017_005_RetChooseRace () { }
	
	protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO_017_005_RetChooseRace  _msg)
	{
		if (_msg.getErrCode() != (int)EWCGErrorType.ET_Success)
        {
            // The enum cast makes the key "#*ErrorType_" plus the member name, or the number when
            // no member matches.
            WCGPMesMgr.instance.showOneBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*ErrorType_" + (EWCGErrorType)_msg.getErrCode()), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*Confirm"), null);
            return;            
        }

        // Reached only on ET_Success; stores the chosen race in WCGRandomCardsMgr.
        WCGSingleton<WCGRandomCardsMgr>.instance.SetSelectedRace(_msg.getRace());
	}
}
