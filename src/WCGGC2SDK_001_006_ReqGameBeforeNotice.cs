/// <summary>
/// 游戏请求游戏前公告
/// </summary>
public class WCGGC2SDK_001_006_ReqGameBeforeNotice {

    /// <summary>
    /// All five fields are written once, by makeData, and are exposed only through the read-only
    /// properties below.
    /// </summary>
    private string _m_sUrl;

    private int _m_iType;

    private int _m_iGameId;

    private int _m_iPlatformId;

    private int _m_iLanguageType;

    public string url { get { return _m_sUrl; } } 

    public int type { get { return _m_iType; } }

    public int gameId { get { return _m_iGameId; } }

    public int platformId { get { return _m_iPlatformId; } }

    public int languageType { get { return _m_iLanguageType; } }

    /// <summary>
    /// Copies the five arguments unchanged, with no validation, so a null url or any int code
    /// reaches the SDK as given.
    /// </summary>
    public static WCGGC2SDK_001_006_ReqGameBeforeNotice makeData(string _url, int _type, int _gameId, 
            int _platformId, int _languageType) {
        return new WCGGC2SDK_001_006_ReqGameBeforeNotice {
            _m_sUrl = _url,
            _m_iType = _type,
            _m_iGameId = _gameId,
            _m_iPlatformId = _platformId,
            _m_iLanguageType = _languageType
        };
    }
}
