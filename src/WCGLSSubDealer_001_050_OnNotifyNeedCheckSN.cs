/*
 * Opens the activation code entry panel on the loading scene whenever the server sends this
 * notification.
 */
using UnityEngine;
using WCGLS2GC.p001_BasicOp;



public class WCGLSSubDealer_001_050_OnNotifyNeedCheckSN : WCGSubDealer<WCGLS2GC_001_050_OnNotifyNeedCheckSN>
{
	public WCGLSSubDealer_001_050_OnNotifyNeedCheckSN() { }

	protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, WCGLS2GC_001_050_OnNotifyNeedCheckSN _msg)
	{
		_ATWCGBasicAdditionUIScene<WCGPUIAddSceneLoading>.instance.chgActivationCodeVerificationShow(true);
	}

}
