/// <summary>
/// Read-only request carrying a game event index plus eleven player and server strings supplied by
/// the caller. makeData builds it only while the SDK reports a login; otherwise it returns null, so
/// callers must handle a missing request. Nothing here is read from managers: every string comes
/// from the caller.
/// </summary>
public class WCGGC2SDK_004_005_ReqADGameEvent
{
	/// <summary>
	/// Stored as the int value of the EWCGGameEventIndex passed to makeData, so its numbering
	/// follows that enum.
	/// </summary>
	private int _m_iEventIndex;
	public int eventIndex
	{
		get
		{
			return this._m_iEventIndex;
		}
	}
	
	private string _m_sAccountId;
	public string accountId
	{
		get
		{
			return this._m_sAccountId;
		}
	}
	
	private string _m_sServerId;
	public string serverId
	{
		get
		{
			return this._m_sServerId;
		}
	}
	
	private string _m_sServerName;
	public string serverName
	{
		get
		{
			return this._m_sServerName;
		}
	}
	
	private string _m_sPlayerId;
	public string playerId
	{
		get
		{
			return this._m_sPlayerId;
		}
	}
	
	private string _m_sPlayerName;
	public string playerName
	{
		get
		{
			return this._m_sPlayerName;
		}
	}
	
	private string _m_sPlayerLevel;
	public string playerLevel
	{
		get
		{
			return this._m_sPlayerLevel;
		}
	}
	
	private string _m_sPartName;
	public string partName
	{
		get
		{
			return this._m_sPartName;
		}
	}
	
	private string _m_sVipLevel;
	public string vipLevel
	{
		get
		{
			return this._m_sVipLevel;
		}
	}
	
	private string _m_sGem;
	public string gem
	{
		get
		{
			return this._m_sGem;
		}
	}
	
	private string _m_sSilver;
	public string silver
	{
		get
		{
			return this._m_sSilver;
		}
	}
	
	private string _m_sCreateRoleTime;
	public string createRoleTime
	{
		get
		{
			return this._m_sCreateRoleTime;
		}
	}
	
	/// <summary>
	/// Copies every string argument as given, with no null or format checks. Level, VIP level, gem,
	/// silver and create time already arrive as strings.
	/// </summary>
	public static WCGGC2SDK_004_005_ReqADGameEvent makeData(EWCGGameEventIndex _gameEventIndex, string _accountId, string _serverId, string _serverName, 
	                                                        string _playerId, string _playerName, string _playerLevel, string _partName,
	                                                        string _vipLevel, string _gem, string _silver, string _createRoleTime)
	{
		// 验证是否登录：未登录直接返回
		if(false == WCGSingleton<WCGSDKDataMgr>.instance.isSDKLogin())
		{
			// The login check runs before anything is built, so a call while not logged in
			// allocates nothing and returns null.
			return null;
		}
		// 构建请求
		return new WCGGC2SDK_004_005_ReqADGameEvent()
		{
			_m_iEventIndex = (int)_gameEventIndex,
			_m_sAccountId = _accountId,
			_m_sServerId = _serverId,
			_m_sServerName = _serverName,
			_m_sPlayerId = _playerId,
			_m_sPlayerName = _playerName,
			_m_sPlayerLevel = _playerLevel,
			_m_sPartName = _partName,
			_m_sVipLevel = _vipLevel,
			_m_sGem = _gem,
			_m_sSilver = _silver,
			_m_sCreateRoleTime = _createRoleTime,
		};
	}
}
