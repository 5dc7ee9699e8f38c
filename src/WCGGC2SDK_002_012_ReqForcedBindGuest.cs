/// <summary>
/// 002 登陆界面游戏请求SDK账号强制绑定
/// </summary>
public class WCGGC2SDK_002_012_ReqForcedBindGuest {

    /// <summary>
    /// Same field set as the plain bind request; only the type name differs, which lets a separate
    /// handler be chosen for the forced case.
    /// </summary>
    private int _m_iLoginType;

    private string _m_sLoginSignKey;

    /// <summary>
    /// Filled in makeData from WCGSDKDataMgr.rsaPublickey.
    /// </summary>
    private string _m_sRsaprivatekey;

    private string _m_sloginSignURL;
    
    private int _m_iPlatformID;

    private int _m_iGameID;

    private string _m_sCarrier;

    private string _m_sChannal;

    private string _m_sADFrom1;

    private string _m_sADFrom2;

    public int loginType { get { return _m_iLoginType; } }

    public string loginSignKey { get { return _m_sLoginSignKey; } }

    public string rsaprivateKey { get { return _m_sRsaprivatekey; } }
    
    public string loginSignUrl { get { return _m_sloginSignURL; } }
    
    public int platformID { get { return _m_iPlatformID; } }
    
    public int gameID { get { return _m_iGameID; } }

    public string carrier { get { return _m_sCarrier; } }

    public string channal { get { return _m_sChannal; } }

    public string adfrom1 { get { return _m_sADFrom1; } }

    public string adfrom2 { get { return _m_sADFrom2; } }

    public static WCGGC2SDK_002_012_ReqForcedBindGuest makeData(WCGSDKLoginPlatformInfo _loginInfo) {
        // Takes only the sign URL, ad sources and login type from _loginInfo and stores the enum
        // as an int. Everything else is read from the SDK data manager and the PHP config manager
        // at this moment, so phpUrlForLoginConfig must be loaded first, and later changes to those
        // managers do not reach this object.
        return new WCGGC2SDK_002_012_ReqForcedBindGuest {
            _m_iLoginType = (int)_loginInfo.loginType,
            _m_sLoginSignKey = WCGSingleton<WCGSDKDataMgr>.instance.loginSignKey,
            _m_sRsaprivatekey = WCGSingleton<WCGSDKDataMgr>.instance.rsaPublickey,
            _m_sloginSignURL = _loginInfo.loginSignUrl,
            _m_iPlatformID = WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.platformId,
            _m_iGameID = WCGSingleton<WCGSDKDataMgr>.instance.gameId,
            _m_sCarrier = WCGSingleton<WCGSDKDataMgr>.instance.carrier,
            _m_sChannal = WCGSingleton<WCGSDKDataMgr>.instance.channel,
            _m_sADFrom1 = _loginInfo.adfrom1,
            _m_sADFrom2 = _loginInfo.adfrom2
        };
    }
}
