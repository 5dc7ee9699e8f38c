/*
 * Drives in-game purchases through the SDK layer. init asks the SDK protocol manager for three
 * settings, whose answers arrive through the private setters; until then the field initialisers'
 * defaults apply. buy stores the purchase details and the caller's callback. Depending on the
 * order-id flag, it then either requests a game order id first and buys from that callback, or
 * buys at once. Both buy and checkPay use the first entry of the SDK pay platform list, and each
 * is rate-limited by its own next-allowed time.
 */
using UnityEngine;

/// <summary>
/// sdk支付管理.
/// </summary>
public class WCGSDKAPIPayMgr : WCGSingleton<WCGSDKAPIPayMgr>
{
	private bool _m_bIsUsePlatformPayWnd = false; // 是否使用平台支付窗口
	private bool _m_bIsHaveSDKShowPrice = false; // 是否使用SDK展示的价格
	private bool _m_bIsGetGameOrderId = true; // 是否要获取游戏订单号
	/// <summary>
	/// Held from buy until a result arrives and cleared after being invoked, so each callback fires
	/// at most once; a later buy replaces a callback that is still waiting.
	/// </summary>
	private System.Action<bool> _m_dOnBuyCallBack;
	private string _m_sMoney;
	private string _m_sCurrency;
	private string _m_sGameProductId;
	private string _m_sGameProductName;
	private string _m_sSdkProductId;
	private WCGSDKPayPlatformInfo _m_ePayPlatformInfo = null;
	/// <summary>
	/// These two fields hold seconds since startup, truncated to whole numbers;
	/// Time.realtimeSinceStartup is compared against them to throttle buy and checkPay.
	/// </summary>
	private long _m_lNextClickTimeByPay = 0;
	private long _m_lNextClickTimeByCheck = 0;

	/// <summary>
	/// 是否使用平台支付窗口
	/// </summary>
	public bool isUsePlatformPayWnd
	{
		get{ return _m_bIsUsePlatformPayWnd; }
	}
	/// <summary>
	/// 是否使用SDK展示的价格
	/// </summary>
	public bool isHaveSDKShowPrice
	{
		get{ return _m_bIsHaveSDKShowPrice; }
	}
	/// <summary>
	/// 是否要获取游戏订单号
	/// </summary>
	public bool isGetGameOrderId
	{
		get{ return _m_bIsGetGameOrderId; }
	}

	/// <summary>
	/// 初始化.
	/// </summary>
	public void init() 
	{
		WCGSingleton<WCGSDKMainId003ProtocolMgr>.instance.reqIsUsePlatformPayWnd(_setIsUsePlatformPayWnd);
		WCGSingleton<WCGSDKMainId003ProtocolMgr>.instance.reqIsHaveSDKShowPrice(_setIsHaveSDKShowPrice);
		WCGSingleton<WCGSDKMainId003ProtocolMgr>.instance.reqIsGetGameOrderId(_setIsGetGameOrderId);
	}

	/// <summary>
	/// 购买实现.
	/// </summary>
	/// <param name="_money">金额.</param>
	/// <param name="_currency">货币.</param>
	/// <param name="_gameProductId">游戏物品ID.</param>
	/// <param name="_gameProductName">游戏物品名称.</param>
	/// <param name="_sdkProductId">SDK物品ID.</param>
	public void buy(string _money, string _currency, string _gameProductId, string _gameProductName, string _sdkProductId, string _gameExtInfo, System.Action<bool> _callback)
	{
		// With no pay platform configured, the call returns silently and the callback is never
		// invoked.
		if(null == WCGSingleton<WCGSDKDataMgr>.instance.sdkPayPlatformList || WCGSingleton<WCGSDKDataMgr>.instance.sdkPayPlatformList.Count < 1)
		{
			return;
		}
		if(Time.realtimeSinceStartup < _m_lNextClickTimeByPay)
		{
			return;
		}
		// The current time is truncated before the cooldown is added, so the real wait is between
		// one and two seconds. A click at 10.7 s sets 12, which blocks further buys for 1.3 s. A
		// rejected call does not invoke its callback.
		_m_lNextClickTimeByPay = (long)Time.realtimeSinceStartup + 2;
		// These values are kept for _onReqGameOrderIdCallBack, which sends the actual buy request
		// once the order id arrives.
		_m_dOnBuyCallBack = _callback;
		_m_sMoney = _money;
		_m_sCurrency = _currency;
		_m_sGameProductId = _gameProductId;
		_m_sGameProductName = _gameProductName;
		_m_sSdkProductId = _sdkProductId;
		_m_ePayPlatformInfo = WCGSingleton<WCGSDKDataMgr>.instance.sdkPayPlatformList[0];
		if(_m_bIsGetGameOrderId)
		{
			WCGSingleton<WCGSDKMainId003ProtocolMgr>.instance.reqGameOrderId(
				_m_ePayPlatformInfo, _money, _currency, 
				_gameProductId, _gameProductName, 
				_sdkProductId, _gameExtInfo, 
				_onReqGameOrderIdCallBack);
		}
		else
		{
			// Without a game order id, the buy request goes out with an empty order id and SDK
			// value, and _gameExtInfo is not used.
			WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(string.Empty, EWCGMivitoPHPEventIndex.NO_HAVE_PHP_ORDER_ID, string.Empty, true, false);
			WCGSingleton<WCGSDKMainId003ProtocolMgr>.instance.reqBuyGoods(_m_ePayPlatformInfo, 
				string.Empty, _m_sMoney, _m_sCurrency,
				_m_sSdkProductId, _m_sGameProductId, _m_sGameProductName, 
				string.Empty, 
				_onReqBuyGoodsCallBack);
		}
	}

	/// <summary>
	/// 检查支付.
	/// </summary>
	public void checkPay()
	{
		if(null == WCGSingleton<WCGSDKDataMgr>.instance.sdkPayPlatformList || WCGSingleton<WCGSDKDataMgr>.instance.sdkPayPlatformList.Count < 1)
		{
			return;
		}
		if(Time.realtimeSinceStartup < _m_lNextClickTimeByCheck)
		{
			return;
		}
		// Uses the same truncation as buy with a five-second step, so checks are more than four
		// and at most five seconds apart.
		_m_lNextClickTimeByCheck = (long)Time.realtimeSinceStartup + 5;
		WCGSingleton<WCGSDKMainId003ProtocolMgr>.instance.reqSDKCheckPay(WCGSingleton<WCGSDKDataMgr>.instance.sdkPayPlatformList[0]);
	}

	/// <summary>
	/// 获取宝石值.
	/// </summary>
	/// <returns>宝石值.</returns>
	public long getGemNum() { return WCGSingleton<WCGPlayerResourceMgr>.instance.getValue(EWCGCurrency.GEM); }
	/// <summary>
	/// 获取银币值.
	/// </summary>
	/// <returns>银币值.</returns>
	public long getSilverNum() { return WCGSingleton<WCGPlayerResourceMgr>.instance.getValue(EWCGCurrency.SILVER); }
	/// <summary>
	/// 获取VIP等级.
	/// </summary>
	/// <returns>VIP等级.</returns>
	public int getVipLevel() { return 0; }

	/// <summary>
	/// 设置是否使用平台支付窗口.
	/// </summary>
	/// <param name="_isUse">是否使用平台支付窗口.</param>
	private void _setIsUsePlatformPayWnd(bool _isUse)
	{
		_m_bIsUsePlatformPayWnd = _isUse;
	}

	/// <summary>
	/// 设置是否使用SDK展示的价格.
	/// </summary>
	/// <param name="_isUse">是否使用SDK展示的价格.</param>
	private void _setIsHaveSDKShowPrice(bool _isUse)
	{
		_m_bIsHaveSDKShowPrice = _isUse;
	}

	/// <summary>
	/// 设置是否要获取游戏订单号.
	/// </summary>
	/// <param name="_isUse">是否要获取游戏订单号.</param>
	private void _setIsGetGameOrderId(bool _isUse)
	{
		_m_bIsGetGameOrderId = _isUse;
	}

	/// <summary>
	/// 回调获取游戏订单号.
	/// </summary>
	/// <param name="_isSuc">是否成功.</param>
	/// <param name="_gameOrderId">游戏订单号.</param>
	/// <param name="_sdkValue">SDK运营值.</param>
	private void _onReqGameOrderIdCallBack(bool _isSuc, string _gameOrderId, string _sdkValue)
	{
		// An empty order id counts as failure and is logged as such, while a failed request
		// reports false to the caller without logging an event.
		if(_isSuc)
		{
			if(!string.IsNullOrEmpty(_gameOrderId))
			{
				WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(string.Empty, EWCGMivitoPHPEventIndex.GET_PHP_ORDER_ID_SUC, _gameOrderId, true, false);
				WCGSingleton<WCGSDKMainId003ProtocolMgr>.instance.reqBuyGoods(_m_ePayPlatformInfo, 
					_gameOrderId, _m_sMoney, _m_sCurrency,
					_m_sSdkProductId, _m_sGameProductId, _m_sGameProductName, 
					_sdkValue, 
					_onReqBuyGoodsCallBack);
			}
			else
			{
				WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(string.Empty, EWCGMivitoPHPEventIndex.GET_PHP_ORDER_ID_FAIL, string.Empty, true, false);
				if(null != _m_dOnBuyCallBack)
				{
					_m_dOnBuyCallBack(false);
					_m_dOnBuyCallBack = null;
				}
			}
		}
		else 
		{
			if(null != _m_dOnBuyCallBack)
			{
				_m_dOnBuyCallBack(false);
				_m_dOnBuyCallBack = null;
			}
		}
	}

	/// <summary>
	/// 回调购买物品.
	/// </summary>
	/// <param name="_isSuc">是否成功.</param>
	private void _onReqBuyGoodsCallBack(bool _isSuc)
	{
		// Forwards the SDK buy result to the stored callback and clears it.
		if(null != _m_dOnBuyCallBack)
		{
			_m_dOnBuyCallBack(_isSuc);
			_m_dOnBuyCallBack = null;
		}
	}
}
