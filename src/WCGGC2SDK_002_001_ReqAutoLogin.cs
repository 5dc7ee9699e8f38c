/// <summary>
/// 游戏逻辑请求 : 002 : 001 : 自动登陆
/// </summary>
public class WCGGC2SDK_002_001_ReqAutoLogin {
    /// <summary>
    /// Holds the int value of the EWCGAppLoginPlatformType from the platform info, so the payload
    /// carries a plain number instead of the enum.
    /// </summary>
    private int                         _m_iLoginType;          // 登陆互联网平台
    private string                      _m_sLoginSignKey;       // 登陆 md5 签名密匙
    /// <summary>
    /// Filled from WCGSDKDataMgr.rsaPublickey, whatever the field and property names say; the
    /// rsaprivateKey getter returns that same value.
    /// </summary>
    private string                      _m_sRsaprivatekey;      // 公匙
    /// <summary>
    /// Taken from the platform info's loginSignUrl, which initLoginPlatformInfo builds by joining
    /// the PHP login config's userSignUrl and the platform's sign address.
    /// </summary>
    private string                      _m_sloginSignURL;       // 签名地址
    private int                         _m_iPlatformID;         // 平台ID
    private int                         _m_iGameID;             // 游戏ID
    private string                      _m_sCarrier;            // 运营商
    private string                      _m_sChannal;            // 渠道
    /// <summary>
    /// Both ad strings arrive already formatted by initLoginPlatformInfo; for the GUEST type
    /// adfrom1 is the literal "guest".
    /// </summary>
    private string                      _m_sADFrom1;            // ad 第一组参数
    private string                      _m_sADFrom2;            // ad 第二组参数

    public int loginType {
        get { return _m_iLoginType; }
    }

    public string loginSignKey {
        get { return _m_sLoginSignKey; }
    }

    public string rsaprivateKey {
        get { return _m_sRsaprivatekey; }
    }

    public string loginSignUrl {
        get { return _m_sloginSignURL; }
    }

    public int platformID {
        get { return _m_iPlatformID; }
    }

    public int gameID {
        get { return _m_iGameID; }
    }

    public string carrier {
        get { return _m_sCarrier; }
    }

    public string channal {
        get { return _m_sChannal; }
    }
	
	public string adfrom1 {
		get { return _m_sADFrom1; }
	}
	
	public string adfrom2 {
        get { return _m_sADFrom2; }
    }

    /// <summary>
    /// The values are copied when makeData runs. Type, sign URL and ad strings come from
    /// _loginInfo, platform id from the WCGPHPConfigMgr login config, and the rest from the
    /// WCGSDKDataMgr singleton. A null _loginInfo throws on its first member read. No setters
    /// exist, so the object initializer is the only place the fields are written.
    /// </summary>
    public static WCGGC2SDK_002_001_ReqAutoLogin makeData(WCGSDKLoginPlatformInfo _loginInfo) {
        return new WCGGC2SDK_002_001_ReqAutoLogin() {
            _m_iLoginType    = (int)_loginInfo.loginType,
            _m_sLoginSignKey = WCGSingleton<WCGSDKDataMgr>.instance.loginSignKey,
            _m_sRsaprivatekey= WCGSingleton<WCGSDKDataMgr>.instance.rsaPublickey,
            _m_sloginSignURL = _loginInfo.loginSignUrl,
            _m_iPlatformID   = WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.platformId,
            _m_iGameID       = WCGSingleton<WCGSDKDataMgr>.instance.gameId,
            _m_sCarrier      = WCGSingleton<WCGSDKDataMgr>.instance.carrier,
            _m_sChannal      = WCGSingleton<WCGSDKDataMgr>.instance.channel,
            _m_sADFrom1      = _loginInfo.adfrom1,
            _m_sADFrom2      = _loginInfo.adfrom2
        };
    }
}
