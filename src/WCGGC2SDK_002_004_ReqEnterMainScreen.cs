/// <summary>
/// 游戏逻辑请求 : 002 : 004 : 通知sdk进入主界面
/// </summary>
public class WCGGC2SDK_002_004_ReqEnterMainScreen {
    /// <summary>
    /// The account id is a plain int here, with no link to the PHP login data, so the caller
    /// supplies whichever id the SDK expects.
    /// </summary>
    private int                         _m_iAccountId;          // 平台账户Id
    private int                         _m_iPlayerUid;          // 玩家Uid
    private string                      _m_sPlayerName;         // 玩家名字
    private int                         _m_iPlayerLevel;        // 玩家等级
    private int                         _m_iServerId;           // 服务器Id
    private string                      _m_sServerName;         // 服务器名字

    public int accountId {
        get { return _m_iAccountId; }
    }

    public int playerUid {
        get { return _m_iPlayerUid; }
    }

    public string playerName {
        get { return _m_sPlayerName; }
    }

    public int playerLevel {
        get { return _m_iPlayerLevel; }
    }

    public int serverId {
        get { return _m_iServerId; }
    }

    public string serverName {
        get { return _m_sServerName; }
    }

    /// <summary>
    /// makeData copies its six arguments straight into the fields with no checks. Null names and
    /// zero or negative ids pass through unchanged, and because there are no setters the values
    /// cannot change after construction.
    /// </summary>
    public static WCGGC2SDK_002_004_ReqEnterMainScreen makeData(int _accountId, int _playerUid, 
        string _playerName, int _playerLevel, int _serverId, string _serverName) {
        return new WCGGC2SDK_002_004_ReqEnterMainScreen() {
            _m_iAccountId   = _accountId,
            _m_iPlayerUid   = _playerUid,
            _m_sPlayerName  = _playerName,
            _m_iPlayerLevel = _playerLevel,
            _m_iServerId    = _serverId,
            _m_sServerName  = _serverName
        };
    }
}
