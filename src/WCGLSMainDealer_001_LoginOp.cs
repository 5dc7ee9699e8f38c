/// <summary>
/// Main-order dealer for login-server messages of main order 1; it registers one sub dealer per
/// reply type, covering basic info, enter-game results, queue messages, SN code and new login token
/// notices.
/// </summary>
public class WCGLSMainDealer_001_LoginOp : ALBasicProtocolPack.ALBasicProtocolMainOrderDealer
{
	public WCGLSMainDealer_001_LoginOp()
		: base(1, 60)
	{
		regDealer(new WCGLSSubDealer_001_001_RetBasicInfo());
		regDealer(new WCGLSSubDealer_001_002_EnterGameRes());
		regDealer(new WCGLSSubDealer_001_003_CancelQueueRes());
		regDealer(new WCGLSSubDealer_001_004_EnterQueue());
		regDealer(new WCGLSSubDealer_001_005_RetQueueHeadIdx());
		regDealer(new WCGLSSubDealer_001_006_RetEnterSNCode());
		regDealer(new WCGLSSubDealer_001_050_OnNotifyNeedCheckSN());
		regDealer(new WCGLSSubDealer_001_051_OnNotifyNewLoginToken());
	}
}
