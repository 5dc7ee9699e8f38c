/*
 * When the server sends a new login token, queues a task on the mono task manager that passes the
 * token to the client listener's LoginSuc.
 */
using GarvaFen;
using WCGLS2GC.p001_BasicOp;

public class WCGLSSubDealer_001_051_OnNotifyNewLoginToken : WCGSubDealer<WCGLS2GC_001_051_OnNotifyNewLoginToken>
{
	public WCGLSSubDealer_001_051_OnNotifyNewLoginToken() { }
	protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, WCGLS2GC_001_051_OnNotifyNewLoginToken _msg)
	{
		ALMonoTaskMgr.instance.addMonoTask(new ALBasicClientOBjDelegateMonoTask<string>(WCGLSClientListener.instance.LoginSuc, _msg.getToken()));
	}
}
