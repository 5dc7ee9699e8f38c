/// <summary>
/// 游戏请求SDK机械手PHP
/// </summary>
public class WCGGC2SDK_004_007_ReqADMivitoPHP {

    private string _m_sServerID;

    private string _m_sUID;

    private int _m_iEventIndex;

    private int _m_iLanguageType;

    private string _m_sPHPURL;

    private string _m_sPlatformId;

    public string serverId { get { return _m_sServerID; } }

    public string uid { get { return _m_sUID; } }

    public int eventIndex { get { return _m_iEventIndex; } }

    public int languageType { get { return _m_iLanguageType; } }

    public string phpUrl { get { return _m_sPHPURL; } }

    public string platformId { get { return _m_sPlatformId; } }

    private string _m_sExtraInfo;
    private bool _m_bIsStartAD;

    public string extraInfo { get { return _m_sExtraInfo; } }

    public bool isStartAD { get { return _m_bIsStartAD; } }


    /// <summary>
    /// Returns null when the player is not signed in to the SDK or no AD PHP url is configured;
    /// callers must check for null before sending.
    /// </summary>
    public static WCGGC2SDK_004_007_ReqADMivitoPHP makeData(string _uid, int _eventIndex, string _extraInfo, bool _isStartAD) {
        WCGGC2SDK_004_007_ReqADMivitoPHP req = makeData(_uid, _eventIndex);
        if (null != req) {
            req._m_sExtraInfo = _extraInfo;
            req._m_bIsStartAD = _isStartAD;
        }
        return req;
    }

    public static WCGGC2SDK_004_007_ReqADMivitoPHP makeData(string _uid, int _eventIndex) {
        if (!WCGSingleton<WCGSDKDataMgr>.instance.isSDKLogin())
        {
            return null;
        }
        if (string.IsNullOrEmpty(WCGSingleton<WCGPHPConfigMgr>.instance.getPHPADUrl()))
        {
            return null;
        }
        return new WCGGC2SDK_004_007_ReqADMivitoPHP {
            _m_sServerID = WCGSingleton<WCGPHPConfigMgr>.instance.getServerID(),
            _m_sUID = _uid,
            _m_iEventIndex = _eventIndex,
            _m_iLanguageType = (int)WCGGameSetting.instance.getCurrentLanguage(),
            _m_sPHPURL = WCGSingleton<WCGPHPConfigMgr>.instance.getPHPADUrl(),
            _m_sPlatformId = WCGSingleton<WCGPHPConfigMgr>.instance.getPlatformId().ToString()
        };

    }
}
