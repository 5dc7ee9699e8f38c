/*
 * Drives the payment exchange with the SDK under main id 3. Each req method sends a sub id and a
 * reply handler object through WCGSDKAccessMgr.connectUnityToSDK, and the matching ret method
 * hands the answer to the caller. Callbacks wait in one field per request kind. A ret call invokes
 * the stored callback once and then clears it. Purchase and order-id steps also emit tracking
 * events through WCGSDKMainId004ProtocolMgr.processAD, before sending and again when the reply
 * arrives. The price and pay-check requests store no callback.
 */
using UnityEngine;
using System;

/// <summary>
/// 支付协议Id003
/// 协议定义在doc主目录下的平台接口文档 - SDK协议id变更日志
/// </summary>
public class WCGSDKMainId003ProtocolMgr : WCGSingleton<WCGSDKMainId003ProtocolMgr>
{
    //====================================成员变量================================
    Action<bool> m_dOnReqIsUsePlatformPayWndCallBack = null;
    /// <summary>
    /// Each callback field holds a single delegate. A second request of the same kind sent before
    /// its reply overwrites the earlier callback, so only the latest caller is answered.
    /// </summary>
    Action<bool> m_dOnReqIsHaveSDKShowPrice = null;
    Action<bool> m_dOnReqIsGetGameOrderId = null;

    /// <summary>
    /// Receives the success flag, the game order id and the sdk value, in that order, from
    /// retGameOrderId.
    /// </summary>
    Action<bool, string, string> m_dOnReqGameOrderIdCallBack = null;
    Action<bool> m_dOnReqBuyGoodsCallBack = null;

    //====================================成员函数================================
    #region ===============request and return========================

    /// <summary>
    /// 请求是否使用平台充值界面
    /// </summary>
    /// <param name="_callback"></param>
    public void reqIsUsePlatformPayWnd(Action<bool> _callback)
    {
        // The query has no payload (null). The callback is stored first, then sub id 1 is sent.
        this.m_dOnReqIsUsePlatformPayWndCallBack = _callback;
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(3, 1, new WCGSDK2GC_003_001_RetIsUsePlatformPayWnd(), null);
    }

    /// <summary>
    /// 返回是否需要平台充值界面
    /// </summary>
    /// <param name="_isSuc"></param>
    /// <param name="_isUsePlatformPayWnd"></param>
    public void retIsUsePlatformPayWnd(bool _isSuc, bool _isUsePlatformPayWnd)
    {
        // _isSuc is not forwarded; the callback sees only _isUsePlatformPayWnd. The slot is
        // cleared after the call, so a repeated reply is ignored.
        if (null != this.m_dOnReqIsUsePlatformPayWndCallBack)
        {
            this.m_dOnReqIsUsePlatformPayWndCallBack(_isUsePlatformPayWnd);
            this.m_dOnReqIsUsePlatformPayWndCallBack = null;
        }
    }

    /// <summary>
    /// 购买物品
    /// </summary>
    /// <param name="_payPlatformInfo"></param>
    /// <param name="_gameOrderId"></param>
    /// <param name="_money"></param>
    /// <param name="_currency"></param>
    /// <param name="_sdkProductId"></param>
    /// <param name="_gameProductId"></param>
    /// <param name="_gameProductName"></param>
    /// <param name="_sdkValue"></param>
    /// <param name="_callback"></param>
    public void reqBuyGoods(WCGSDKPayPlatformInfo _payPlatformInfo,
                            string _gameOrderId,
                            string _money,
                            string _currency,
                            string _sdkProductId,
                            string _gameProductId,
                            string _gameProductName,
                            string _sdkValue,
                            Action<bool> _callback)
    {
        //开始购买打点，参数：订单编号
		WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(string.Empty, EWCGMivitoPHPEventIndex.SDKPAY_BEGIN, _gameOrderId);

        // SDKPAY_BEGIN with the order id is tracked before the callback is stored and sub id 2 is
        // sent. The payload built by ReqBuyGoods.makeData carries the order id, price, currency,
        // product ids and _sdkValue.
        this.m_dOnReqBuyGoodsCallBack = _callback;
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(3, 2, new WCGSDK2GC_003_002_RetBuyGoods(),
                                                                    WCGGC2SDK_003_002_ReqBuyGoods.makeData(_payPlatformInfo,
                                                                                                _gameOrderId,
                                                                                                _money,
                                                                                                _currency,
                                                                                                _sdkProductId,
                                                                                                _gameProductId,
                                                                                                _gameProductName,
                                                                                                _sdkValue));
    }

    /// <summary>
    /// 购买物品返回
    /// </summary>
    /// <param name="_isSuc"></param>
    public void retBuyGoods(bool _isSuc)
    {
        // Success and failure each emit their own tracking event before the caller's callback runs
        // with the same flag.
        if (_isSuc)
        {
            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(string.Empty, EWCGMivitoPHPEventIndex.SDKPAY_SUC);
        }
        else
        {
            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(string.Empty, EWCGMivitoPHPEventIndex.SDKPAY_FAIL);
        }
        if (null != this.m_dOnReqBuyGoodsCallBack)
        {
            this.m_dOnReqBuyGoodsCallBack(_isSuc);
            this.m_dOnReqBuyGoodsCallBack = null;
        }
    }

    /// <summary>
    /// 请求游戏订单号
    /// </summary>
    public void reqGameOrderId(WCGSDKPayPlatformInfo _payPlatformInfo,
                                string _money, 
                                string _currency,
                                string _gameProductId,
                                string _gameProductName,
                                string _sdkProductId,
                                string _gameExtInfo,
                                Action<bool, string, string> _reqGameOrderIdCallBack)
    {
		//获取订单请求编号
		WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(string.Empty, EWCGMivitoPHPEventIndex.GET_PHP_ORDER_ID_START);
        
        // The callback is stored, then sub id 3 is sent. The payload from ReqGameOrderId.makeData
        // is null when the pay platform or login platform info is missing.
        this.m_dOnReqGameOrderIdCallBack = _reqGameOrderIdCallBack;
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(3, 3, new WCGSDK2GC_003_003_RetGameOrderId(),
                                                                    WCGGC2SDK_003_003_ReqGameOrderId.makeData(_payPlatformInfo,
                                                                                                _money,
                                                                                                _currency,
                                                                                                _gameProductId,
                                                                                                _gameProductName,
                                                                                                _sdkProductId,
                                                                                                _gameExtInfo));
    }

    /// <summary>
    /// 返回游戏订单号
    /// </summary>
    public void retGameOrderId(bool _isSuc, string _gameOrderId, string _sdkValue)
    {
		//获取订单请求编号，游戏订单如果为空，则视为失败
		if(_isSuc && !string.IsNullOrEmpty(_gameOrderId))
		{
	       WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(string.Empty, EWCGMivitoPHPEventIndex.GET_PHP_ORDER_ID_SUC, _gameOrderId);
		}
		else
		{
	       WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(string.Empty, EWCGMivitoPHPEventIndex.GET_PHP_ORDER_ID_FAIL);
		}
		
        // The callback gets the raw _isSuc even when the order id is empty, a case the tracking
        // above counts as failure. Example: a reply of (true, "", v) logs GET_PHP_ORDER_ID_FAIL
        // and then calls callback(true, "", v). Callers that need an id must check _gameOrderId
        // themselves.
        if (null != this.m_dOnReqGameOrderIdCallBack)
        {
            this.m_dOnReqGameOrderIdCallBack(_isSuc, _gameOrderId, _sdkValue);
            this.m_dOnReqGameOrderIdCallBack = null;
        }
    }

    /// <summary>
    /// 请求是否有SDK计费点信息
    /// </summary>
    /// <param name="_callback"></param>
    public void reqIsHaveSDKShowPrice(Action<bool> _callback)
    {
        this.m_dOnReqIsHaveSDKShowPrice = _callback;
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(3, 4, new WCGSDK2GC_003_004_RetIsHaveSDKShowPrice(), null);
    }

    /// <summary>
    /// 返回是否有SDK计费点信息
    /// </summary>
    /// <param name="_isSuc"></param>
    /// <param name="_isHaveSDKShowPrice"></param>
    public void retIsHaveSDKShowPrice(bool _isSuc, bool _isHaveSDKShowPrice)
    {
        // Like the other query replies, only the flag reaches the callback and _isSuc is dropped.
        if (null != this.m_dOnReqIsHaveSDKShowPrice)
        {
            this.m_dOnReqIsHaveSDKShowPrice(_isHaveSDKShowPrice);
            this.m_dOnReqIsHaveSDKShowPrice = null;
        }
    }

    /// <summary>
    /// 请求获取渠道支付价格
    /// </summary>
    /// <param name="_sdkGoodsId"></param>
    public void reqSDKShowPrice(string _sdkGoodsId)
    {
        // This request stores no callback. The payload is null when _sdkGoodsId is null or empty.
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(3, 5, new WCGSDK2GC_003_005_RetSDKShowPrice(),
                                                                        WCGGC2SDK_003_005_ReqSDKShowPrice.makeData(_sdkGoodsId));
    }

    /// <summary>
    /// 返回渠道支付价格
    /// </summary>
    /// <param name="_isSuc"></param>
    /// <param name="_sdkShowPrice"></param>
    public void retSDKShowPrice(bool _isSuc, string _sdkShowPrice)
    {
    }

    /// <summary>
    /// 请求SDK检查支付
    /// </summary>
    /// <param name="_payPlatformInfo"></param>
    public void reqSDKCheckPay(WCGSDKPayPlatformInfo _payPlatformInfo)
    {
        if (null == _payPlatformInfo)
        {
            return;
        }

        // Only APPSTORE and GOOGLE pay types send the check as sub id 6. Any other type, or a null
        // info, returns without sending.
        if (EWCGAppPayPlatformType.APPSTORE != _payPlatformInfo.payType && EWCGAppPayPlatformType.GOOGLE != _payPlatformInfo.payType)
        {
            return;
        }

        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(3, 6, new WCGSDK2GC_003_006_RetSDKCheckPay(),
                                                                        WCGGC2SDK_003_006_ReqSDKCheckPay.makeData(_payPlatformInfo));
    }

    /// <summary>
    /// 检查支付返回
    /// </summary>
    /// <param name="_isSuc"></param>
    public void retSDKCheckPay(bool _isSuc)
    {
    }

    /// <summary>
    /// 是否获取游戏订单号
    /// </summary>
    /// <param name="_callback"></param>
    public void reqIsGetGameOrderId(Action<bool> _callback)
    {
        // Same single-slot pattern: store the callback, then send sub id 7 with no payload.
        this.m_dOnReqIsGetGameOrderId = _callback;
        WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(3, 7, new WCGSDK2GC_003_007_RetIsGetGameOrderId(), null);
    }

    /// <summary>
    /// 返回是否获取游戏订单
    /// </summary>
    /// <param name="_isSuc"></param>
    /// <param name="_isGetGameOrderId"></param>
    public void retIsGetGameOrderId(bool _isSuc, bool _isGetGameOrderId)
    {
        if (null != this.m_dOnReqIsGetGameOrderId)
        {
            // The callback gets _isGetGameOrderId only, then the slot is cleared.
            this.m_dOnReqIsGetGameOrderId(_isGetGameOrderId);
            this.m_dOnReqIsGetGameOrderId = null;
        }
    }

    #endregion


}
