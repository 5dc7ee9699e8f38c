using LitJson;

public class WCGSDKReturn_DeleteFile
{
	public int callbackId;
	public string filePath;
}

/// <summary>
/// Delete reply. Failure reads the callback id from the body when one is present. An empty success body is
/// reported as a failure.
/// </summary>
public class WCGSDK2GC_001_008_RetDeleteFile : _IWCGSDKCallbackDealer
{
	public void onFail(int _errCode, string _res)
	{
		int callbackId = 0;
		if(!string.IsNullOrEmpty(_res))
		{
			WCGSDKReturn_DeleteFile res = JsonMapper.ToObject<WCGSDKReturn_DeleteFile>(_res);
			if(null != res)
			{
				callbackId = res.callbackId;
			}
		}
		WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.retDeleteFile(false, null, callbackId);
	}

	public void onSuc(string _res)
	{
		WCGSDKReturn_DeleteFile res = JsonMapper.ToObject<WCGSDKReturn_DeleteFile>(_res);
		if(null != res)
		{
			WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.retDeleteFile(true, res.filePath, res.callbackId);
		}
		else
		{
			WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.retDeleteFile(false, null, 0);
		}
	}
}
