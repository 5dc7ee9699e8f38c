/// <summary>
/// Read-only request holding a URL, a type, game and platform ids, a channel and a system type.
/// Every value is set once through makeData.
/// </summary>
public class WCGGC2SDK_001_012_ReqGameGoods
{
	private string _m_sUrl;
	public string url
	{
		get
		{
			return this._m_sUrl;
		}
	}
	
	private int _m_iType;
	public int type
	{
		get
		{
			return this._m_iType;
		}
	}
	
	private int _m_iGameId;
	public int gameId
	{
		get
		{
			return this._m_iGameId;
		}
	}
	
	private int _m_iPlatformId;
	public int platformId
	{
		get
		{
			return this._m_iPlatformId;
		}
	}
	
	private string _m_sChannel;
	public string channel
	{
		get
		{
			return this._m_sChannel;
		}
	}
	
	private string _m_sSystemType;
	public string systemType
	{
		get
		{
			return this._m_sSystemType;
		}
	}
	
	/// <summary>
	/// Copies all six arguments unchanged with no validation, so null strings and any int values
	/// pass straight through.
	/// </summary>
	public static WCGGC2SDK_001_012_ReqGameGoods makeData(string _url, int _type, int _gameId, int _platformId, string _channel, string _systemType)
	{
		return new WCGGC2SDK_001_012_ReqGameGoods()
		{
			_m_sUrl = _url,
			_m_iType = _type,
			_m_iGameId = _gameId,
			_m_iPlatformId = _platformId,
			_m_sChannel = _channel,
			_m_sSystemType = _systemType
		};
	}
}
