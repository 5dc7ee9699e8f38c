/*
 * Passes the SDK's reply about an exit tip box to the protocol manager as two flags: whether the
 * request succeeded and whether isHave equals 1.
 */
using LitJson;

public class WCGSDKReturn_SDKIsHaveExitGameTipBox
{
	public int isHave;
}

public class WCGSDK2GC_001_011_RetSDKIsHaveExitGameTipBox : _IWCGSDKCallbackDealer
{
	public void onFail(int _errCode, string _res)
	{
		WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.retSDKIsHaveExitGameTipBox(false, false);
	}
	
	public void onSuc(string _res)
	{
		WCGSDKReturn_SDKIsHaveExitGameTipBox res = JsonMapper.ToObject<WCGSDKReturn_SDKIsHaveExitGameTipBox>(_res);
		if(null != res)
		{
			// Only 1 counts as true; 0, 2 or any other value gives false.
			WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.retSDKIsHaveExitGameTipBox(true, res.isHave == 1);
		}
		else
		{
			WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.retSDKIsHaveExitGameTipBox(true, false);
		}
	}
}
