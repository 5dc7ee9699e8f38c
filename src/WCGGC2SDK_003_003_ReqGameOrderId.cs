/*
 * Holds the fields of the pay-order request that the game sends to the SDK. makeData is the only
 * place that fills them, through an object initializer, and the public getters only read the
 * private fields back. A few values come from the caller: price, currency, product ids and the
 * pass-through info. The rest are read from the SDK data, PHP config and player singletons at the
 * moment of the call. The result is either a fully filled instance or null.
 */
using LitJson;

/// <summary>
/// 请求游戏订单
/// </summary>
public class WCGGC2SDK_003_003_ReqGameOrderId
{
    #region =============properties================
    /// <summary>
    /// Every property is getter-only. Outside this class an instance cannot be changed after
    /// makeData returns, so a request always reflects the state at the time it was built.
    /// </summary>
    public string adfrom1
    {
        get
        {
            return this.m_sAdfrom1;
        }
    }

    public string adfrom2
    {
        get
        {
            return this.m_sAdfrom2;
        }
    }

    public string gameId
    {
        get
        {
            return this.m_sGameId;
        }
    }

    public string carrier
    {
        get
        {
            return this.m_sCarrier;
        }
    }

    public string platformId
    {
        get
        {
            return this.m_sPlatformId;
        }
    }

    /// <summary>
    /// Copied from the pay platform info's gamePayCallBackUrl, which
    /// WCGSDKPayPlatformInfo.initPayPlatformInfo builds as base URL plus table suffix.
    /// </summary>
    public string rechargeCallBackUrl
    {
        get
        {
            return this.m_sRechargeCallBackUrl;
        }
    }

    /// <summary>
    /// Filled from the pay platform info's gameOrderIdUrl, not from a separate signing address.
    /// </summary>
    public string rechargeSignUrl
    {
        get
        {
            return this.m_sRechargeSignUrl;
        }
    }

    public string rechargeSignKey
    {
        get
        {
            return this.m_sRechargeSignKey;
        }
    }

    /// <summary>
    /// makeData fills accountId and playerId from the same player UID, so both hold the same
    /// string.
    /// </summary>
    public string accountId
    {
        get
        {
            return this.m_sAccountId;
        }
    }

    public string playerId
    {
        get
        {
            return this.m_sPlayerId;
        }
    }

    public string money
    {
        get
        {
            return this.m_sMoney;
        }
    }

    public string currency
    {
        get
        {
            return this.m_sCurrency;
        }
    }

    public string serverId
    {
        get
        {
            return this.m_sServerId;
        }
    }

    /// <summary>
    /// makeData always sets this to "1"; callers cannot change the quantity.
    /// </summary>
    public string num
    {
        get
        {
            return this.m_sNum;
        }
    }

    public string gameProductId
    {
        get
        {
            return this.m_sGameProductId;
        }
    }

    public string gameProductName
    {
        get
        {
            return this.m_sGameProductName;
        }
    }

    public string sdkProductId
    {
        get
        {
            return this.m_sSdkProductId;
        }
    }

    public string gameExtInfo
    {
        get
        {
            return this.m_sGameExtInfo;
        }
    }
    #endregion

    //====================================成员变量================================
    string m_sAdfrom1;
    string m_sAdfrom2;
    string m_sGameId;
    string m_sCarrier;
    string m_sPlatformId;
    string m_sRechargeCallBackUrl;
    string m_sRechargeSignUrl;
    string m_sRechargeSignKey;
    string m_sAccountId;
    string m_sPlayerId;
    string m_sMoney;
    string m_sCurrency;
    string m_sServerId;
    string m_sNum;
    string m_sGameProductId;
    string m_sGameProductName;
    string m_sSdkProductId;
    string m_sGameExtInfo;
    //====================================成员函数================================
    /// <summary>
    /// 构建json对象
    /// </summary>
    /// <param name="_payPlatformInfo"></param>
    /// <param name="_money"></param>
    /// <param name="_currency"></param>
    /// <param name="_gameProductId"></param>
    /// <param name="_gameProductName"></param>
    /// <param name="_sdkProductId"></param>
    /// <param name="_gameExtInfo"></param>
    /// <returns></returns>
    public static WCGGC2SDK_003_003_ReqGameOrderId makeData(WCGSDKPayPlatformInfo _payPlatformInfo,
                                                             string _money,
                                                             string _currency,
                                                             string _gameProductId,
                                                             string _gameProductName,
                                                             string _sdkProductId,
                                                             string _gameExtInfo)
    {
        // A missing pay platform logs an error and yields null. reqGameOrderId passes that null
        // straight to connectUnityToSDK as the payload.
        if (null == _payPlatformInfo)
        {
            UnityEngine.Debug.LogError("申请游戏订单号失败，原因：payPlatformInfo == null");
            return null;
        }

        // The login platform row is looked up by the current nowLoginType. Its adfrom1 and adfrom2
        // become the first two fields. A missing row logs the login type and returns null, so no
        // partial request is built.
        WCGSDKLoginPlatformInfo sdkInfo = WCGSingleton<WCGSDKDataMgr>.instance.getSDKLoginPlatformInfo(WCGSingleton<WCGSDKDataMgr>.instance.nowLoginType);
        if (null == sdkInfo)
        {
            UnityEngine.Debug.LogError("获取当前登录的平台信息失败，原因：在随包资源APP表里面找不到该" + WCGSingleton<WCGSDKDataMgr>.instance.nowLoginType + "平台数据");
            return null;
        }
        // Ids such as gameId, platformId and UID are turned into strings with ToString. The
        // caller's money, currency, product ids and ext info are copied unchanged, with no check
        // for empty values.
        return new WCGGC2SDK_003_003_ReqGameOrderId()
        {
            //推广来源id
            m_sAdfrom1 = sdkInfo.adfrom1,
            //推广子渠道
            m_sAdfrom2 = sdkInfo.adfrom2,
            //联运平台代码
            m_sGameId = WCGSingleton<WCGSDKDataMgr>.instance.gameId.ToString(),
            //运营商对应的支付商户号码
            m_sCarrier = WCGSingleton<WCGSDKDataMgr>.instance.carrier,
            //当前支付商户回调地址
            m_sRechargeCallBackUrl = _payPlatformInfo.gamePayCallBackUrl,
            //平台标识Id,渠道标识Id
            m_sPlatformId = WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.platformId.ToString(),
            //游戏充值签名地址
            m_sRechargeSignUrl = _payPlatformInfo.gameOrderIdUrl,
            //支付预签名的Key(密钥)
            m_sRechargeSignKey = WCGSingleton<WCGSDKDataMgr>.instance.rechargeOrderSignKey,
            //游戏账户Id
            m_sAccountId = WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID.ToString(),
            //游戏角色Id
            m_sPlayerId = WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID.ToString(),
            //支付货币价格
            m_sMoney = _money,
            //支付货币类型
            m_sCurrency = _currency,
            //区服标识
            m_sServerId = WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.serverId,
            //支付次数（固定参数）
            m_sNum = "1",
            //游戏产品Id
            m_sGameProductId = _gameProductId,
            //游戏产品名称
            m_sGameProductName = _gameProductName,
            //渠道产品Id
            m_sSdkProductId = _sdkProductId,
            //游戏透传参数
            m_sGameExtInfo = _gameExtInfo,
        };
    }
}
