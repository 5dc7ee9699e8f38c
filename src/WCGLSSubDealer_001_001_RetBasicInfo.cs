/// <summary>
/// Handles the basic-info reply by storing the returned user id in WCGAccountMgr.UID, then asks the
/// login server to enter the game; EnterGameRes handles that answer.
/// </summary>
public class WCGLSSubDealer_001_001_RetBasicInfo : WCGSubDealer<WCGLS2GC.p001_BasicOp.WCGLS2GC_001_001_RetBasicInfo>
{
	protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, WCGLS2GC.p001_BasicOp.WCGLS2GC_001_001_RetBasicInfo _msg)
	{
		UnityEngine.Debug.Log("user id: " + _msg.getUid());
		WCGSingleton<WCGAccountMgr>.instance.UID = _msg.getUid();
		WCGLSClientListener.instance.sendMesByLog(WCGLSWriter_001_LoginOp.make_001_002_EnterGame());
	}
}
