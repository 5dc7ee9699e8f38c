/*
 * Parses the SDK's JSON reply for an OBB file copy and passes a success flag plus the source path,
 * target path and callback id to the WCGSDKMainId001ProtocolMgr singleton.
 */
using LitJson;

public class WCGSDKReturn_ReadyOBBFil
{
	public int callbackId;
	public string targetFilePath;
	public string srcFilePath;
}

public class WCGSDK2GC_001_009_RetReadyOBBFile : _IWCGSDKCallbackDealer
{
	public void onFail(int _errCode, string _res)
	{
		// _errCode is ignored; a failure still parses the body to recover paths and callback id.
		WCGSDKReturn_ReadyOBBFil res = JsonMapper.ToObject<WCGSDKReturn_ReadyOBBFil>(_res);
		if(null != res)
		{
			WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.retReadyOBBFile(false, res.srcFilePath, res.targetFilePath, res.callbackId);
		}
		else
		{
			WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.retReadyOBBFile(false, null, null, 0);
		}
	}
	public void onSuc(string _res)
	{
		WCGSDKReturn_ReadyOBBFil res = JsonMapper.ToObject<WCGSDKReturn_ReadyOBBFil>(_res);
		if(null != res)
		{
			WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.retReadyOBBFile(true, res.srcFilePath, res.targetFilePath, res.callbackId);
		}
		else
		{
			// A null parse still reports success, but with null paths and callback id 0.
			WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.retReadyOBBFile(true, null, null, 0);
		}
	}
}
