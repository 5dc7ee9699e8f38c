/*
 * Passes goods config replies to the goods config manager. Failure calls its fail callback;
 * success passes the gameGoodsConfig string parsed from the JSON.
 */
using LitJson;

public class WCGSDKReturn_GameGoodsConfig
{
	public string gameGoodsConfig;
}

public class WCGSDK2GC_001_012_RetGameGoods : _IWCGSDKCallbackDealer
{
	public void onFail(int _errCode, string _res)
	{
		WCGSingleton<WCGPHPGoodsConfigMgr>.instance.onDownloadFailCallBack();
	}
	
	public void onSuc(string _res)
	{
		WCGSDKReturn_GameGoodsConfig res = JsonMapper.ToObject<WCGSDKReturn_GameGoodsConfig>(_res);
		WCGSingleton<WCGPHPGoodsConfigMgr>.instance.onDownloadSucCallBack(res.gameGoodsConfig);
	}
}
