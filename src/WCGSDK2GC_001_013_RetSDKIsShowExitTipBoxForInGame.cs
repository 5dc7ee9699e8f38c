/*
 * Passes the SDK's reply about showing an in-game exit tip box to the protocol manager as two
 * flags: whether the request succeeded and whether isShow equals 1.
 */
using LitJson;

public class WCGSDKReturn_SDKIsShowExitTipBoxForInGame
{
	public int isShow;
}

public class WCGSDK2GC_001_013_RetSDKIsShowExitTipBoxForInGame : _IWCGSDKCallbackDealer
{
	public void onFail(int _errCode, string _res)
	{
		// Failure reports false for both flags, whatever the error code.
		WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.retSDKIsShowExitTipBoxForInGame(false, false);
	}
	
	public void onSuc(string _res)
	{
		WCGSDKReturn_SDKIsShowExitTipBoxForInGame res = JsonMapper.ToObject<WCGSDKReturn_SDKIsShowExitTipBoxForInGame>(_res);
		if(null != res)
		{
			// Only 1 counts as true; 0, 2 or any other value gives false.
			WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.retSDKIsShowExitTipBoxForInGame(true, res.isShow == 1);
		}
		else
		{
			WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.retSDKIsShowExitTipBoxForInGame(true, false);
		}
	}
}
