/*
 * Turns the SDK's JSON reply for a streaming asset copy into a call on the
 * WCGSDKMainId001ProtocolMgr singleton. The call passes a success flag plus the source path,
 * target path and callback id parsed from the reply.
 */
using LitJson;

/// <summary>
/// Field names must match the reply's JSON keys, because LitJson maps keys to public fields by
/// name.
/// </summary>
public class WCGSDKReturn_ReadyStreammingAssetFil
{
	public int callbackId;
	public string targetFilePath;
	public string srcFilePath;
}

public class WCGSDK2GC_001_007_RetReadyStreammingAssetFile : _IWCGSDKCallbackDealer
{
	/// <summary>
	/// The error code is not passed on; only the parsed body reaches the manager.
	/// </summary>
	public void onFail(int _errCode, string _res)
	{
		WCGSDKReturn_ReadyStreammingAssetFil res = JsonMapper.ToObject<WCGSDKReturn_ReadyStreammingAssetFil>(_res);
		if(null != res)
		{
			WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.retReadyStreammingAssetFile(false, res.srcFilePath, res.targetFilePath, res.callbackId);
		}
		else
		{
			WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.retReadyStreammingAssetFile(false, null, null, 0);
		}
	}
	
	public void onSuc(string _res)
	{
		WCGSDKReturn_ReadyStreammingAssetFil res = JsonMapper.ToObject<WCGSDKReturn_ReadyStreammingAssetFil>(_res);
		if(null != res)
		{
			WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.retReadyStreammingAssetFile(true, res.srcFilePath, res.targetFilePath, res.callbackId);
		}
		else
		{
			// A null parse still reports success, but with null paths and callback id 0.
			WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.retReadyStreammingAssetFile(true, null, null, 0);
		}
	}
}
