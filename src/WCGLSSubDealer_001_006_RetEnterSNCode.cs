/*
 * Handles the reply to a submitted activation code. A nonzero error code shows a localized message
 * and marks the input as wrong, while zero closes the code entry panel.
 */
using UnityEngine;
using WCGLS2GC.p001_BasicOp;



public class WCGLSSubDealer_001_006_RetEnterSNCode : WCGSubDealer<WCGLS2GC_001_006_RetEnterSNCode>
{
	public WCGLSSubDealer_001_006_RetEnterSNCode() { }

	protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, WCGLS2GC_001_006_RetEnterSNCode _msg)
	{
		// The early return on failure skips the close call, so the entry panel stays open.
		if(_msg.getErrCode() != 0)	//不等于0 就是失敗
		{
			//兌換失敗
			WCGPMesMgr.instance.showOneBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*actice_code_error_" + _msg.getErrCode()), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*Confirm"), null);
			WCGPGUIWndActivationCodeVerification.instance.showCodeError();
			return;
		}
		//關閉密碼輸入框
		_ATWCGBasicAdditionUIScene<WCGPUIAddSceneLoading>.instance.chgActivationCodeVerificationShow(false);
	}
}
