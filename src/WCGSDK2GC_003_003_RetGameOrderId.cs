/*
 * Declares small JSON reply shapes for LitJson, plus a handler that parses an order id reply into
 * WCGSDKReturn_GameOrderId. The handler passes its orderId and sdkValue to the
 * WCGSDKMainId003ProtocolMgr singleton.
 */
using LitJson;

public class WCGSDKReturn_LoginSuc
{
	public int loginType;
	public string loginResult;
}

public class WCGSDKReturn_LoginFail
{
	public int loginType;
	public int isCancelLogin;
}


public class WCGSDKReturn_UserCenterAmount
{
	public int amount; // 购买商品数量
}

public class WCGSDKReturn_UserCenterMsg
{
	public string msg;
	public int index;
}

public class WCGSDKReturn_IsUsePlatformPayWnd
{
	public int isUsePlatformPayWnd;
}

public class WCGSDK2GC_003_003_RetGameOrderId : _IWCGSDKCallbackDealer
{
	public void onFail(int _errCode, string _res)
	{
		WCGSingleton<WCGSDKMainId003ProtocolMgr>.instance.retGameOrderId(false, null, null);
	}
	public void onSuc(string _res)
	{
		WCGSDKReturn_GameOrderId res = JsonMapper.ToObject<WCGSDKReturn_GameOrderId>(_res);
		if(null != res)
		{
			WCGSingleton<WCGSDKMainId003ProtocolMgr>.instance.retGameOrderId(true, res.orderId, res.sdkValue);
		}
		else
		{
			// A reply that parses to null is treated like a failure: it sends false with a null
			// order id and sdkValue, the same call onFail makes.
			WCGSingleton<WCGSDKMainId003ProtocolMgr>.instance.retGameOrderId(false, null, null);
		}
	}
}
