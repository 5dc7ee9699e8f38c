/// <summary>
/// 游戏请求SDK内购
/// </summary>
public class WCGGC2SDK_003_002_ReqBuyGoods {
    /// <summary>
    /// Read-only views of the private fields below, which are set only in makeData's object
    /// initializer.
    /// </summary>
    public int payType { get { return this.m_iPayType; } }
    public string gameOrderId { get { return this.m_sGameOrderId; } }
    public string money { get { return this.m_sMoney; } }
    public string currency { get { return this.m_sCurrency; } }
    public string sdkProductId { get { return this.m_sSdkProductId; } }
    public string gameProductId { get { return this.m_sGameProductId; } }
    public string gameProductName { get { return this.m_sGameProductName; } }
    public string payCallBackUrl { get { return this.m_sPayCallBackUrl; } }
    public string sdkValue { get { return this.m_sSdkValue; } }

    private int m_iPayType;
    private string m_sGameOrderId;
    /// <summary>
    /// Money is kept as a string and passed through exactly as the caller formatted it; nothing
    /// here parses it or checks its currency.
    /// </summary>
    private string m_sMoney;
    private string m_sCurrency;
    private string m_sSdkProductId;
    private string m_sGameProductId;
    private string m_sGameProductName;
    private string m_sPayCallBackUrl;
    private string m_sSdkValue;

    /// <summary>
    /// Null without a pay platform; the order is paid through that platform's callback address.
    /// </summary>
    public static WCGGC2SDK_003_002_ReqBuyGoods makeData(WCGSDKPayPlatformInfo _payPlatformInfo, string _gameOrderId, string _money,
        string _currency, string _sdkProductId, string _gameProductId, string _gameProductName, string _sdkValue) {
        // Both later reads of _payPlatformInfo, payType and gamePayCallBackUrl, would dereference
        // it, so the null case stops here.
        if (null == _payPlatformInfo) {
            return null;
        }
        // The pay type is stored as its int enum value and the callback URL is copied from the
        // platform info. The other six values are copied unchanged from the arguments.
        return new WCGGC2SDK_003_002_ReqBuyGoods() {
            m_iPayType = (int)_payPlatformInfo.payType,
            m_sGameOrderId = _gameOrderId,
            m_sMoney = _money,
            m_sCurrency = _currency,
            m_sSdkProductId = _sdkProductId,
            m_sGameProductId = _gameProductId,
            m_sGameProductName = _gameProductName,
            m_sPayCallBackUrl = _payPlatformInfo.gamePayCallBackUrl,
            m_sSdkValue = _sdkValue
        };
    }
}
