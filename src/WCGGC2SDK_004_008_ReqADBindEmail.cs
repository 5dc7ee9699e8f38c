/// <summary>
/// 绑定邮箱接口（AD）
/// </summary>
public class WCGGC2SDK_004_008_ReqADBindEmail {

    /// <summary>
    /// The game id is held as a string here, copied from the login config's gameId rather than from
    /// WCGSDKDataMgr.
    /// </summary>
    private string _m_sGameID;

    private string _m_sEmail;

    private int _m_iLanguageType;

    private string _m_sPHPURL;

    private string _m_sServerId;

    private string _m_sUID;

    public string gameId { get { return _m_sGameID; } }

    public string email { get { return _m_sEmail; } }

    public int languageType { get { return _m_iLanguageType; } }

    public string phpUrl { get { return _m_sPHPURL; } }

    public string serverId { get { return _m_sServerId; } }

    public string uid { get { return _m_sUID; } }

    /// <summary>
    /// Only the email comes from the caller. Game id, server id, language and UID are read from
    /// managers at call time, so phpUrlForLoginConfig and playerInfo must already be set. The URL
    /// appends a fixed path to userSignUrl: a base of "A" yields "A/Source/index/type/902".
    /// </summary>
    public static WCGGC2SDK_004_008_ReqADBindEmail makeData(string _email) {
        return new WCGGC2SDK_004_008_ReqADBindEmail {
            _m_sGameID = WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.gameId,
            _m_sEmail = _email,
            _m_iLanguageType = (int)WCGGameSetting.instance.getCurrentLanguage(),
            _m_sServerId = WCGSingleton<WCGPHPConfigMgr>.instance.getServerID(),
            _m_sUID = WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID.ToString(),
            _m_sPHPURL = string.Format("{0}/Source/index/type/902", WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.userSignUrl)
        };
    }
}
