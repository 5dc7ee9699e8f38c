/// <summary>
/// Read-only ad request with a server id, uid, event index, language, PHP URL, platform id and
/// extra info. makeData works in two modes. Start-ad mode needs no login and uses fixed values.
/// Normal mode returns null unless the SDK reports a login.
/// </summary>
public class WCGGC2SDK_004_006_ReqADMivitoSDK
{
	private string _m_sServerID;
	public string serverId
	{
		get
		{
			return this._m_sServerID;
		}
	}
	
	private string _m_sUID;
	public string uid
	{
		get
		{
			return this._m_sUID;
		}
	}
	
	private int _m_iEventIndex;
	public int eventIndex
	{
		get
		{
			return this._m_iEventIndex;
		}
	}
	
	private int _m_iLanguageType;
	public int languageType
	{
		get
		{
			return this._m_iLanguageType;
		}
	}
	
	private string _m_sPHPURL;
	public string phpUrl
	{
		get
		{
			return this._m_sPHPURL;
		}
	}
	
	private string _m_sPlatformId;
	public string platformId
	{
		get
		{
			return this._m_sPlatformId;
		}
	}
	
	private string _m_sInfo;
	public string info
	{
		get
		{
			return this._m_sInfo;
		}
	}

	/// <summary>
	/// In normal mode, server id, language and platform id come from managers, and a null PHP ad
	/// URL is stored as string.Empty.
	/// </summary>
	public static WCGGC2SDK_004_006_ReqADMivitoSDK makeData(string _uid, int _eventIndex, string _extraInfo, bool _isStartAd = false)
	{
		// Start-ad mode skips the login check. It uses empty server id, uid and info, fixes the
		// language to ZH_CN and the platform id to "0", and ignores the given uid and extra info.
		if(_isStartAd)
		{
			return new WCGGC2SDK_004_006_ReqADMivitoSDK()
			{
				_m_sServerID		= string.Empty,
				_m_sUID 			= string.Empty,	
				_m_iEventIndex 		= _eventIndex,
				_m_iLanguageType 	= (int)EWCGLanguage.ZH_CN, 
				_m_sPHPURL 			= "http://guide.example/Wguide/index",
				_m_sPlatformId      = "0",
				_m_sInfo 			= string.Empty
			};
		}
		
		// 验证是否登录：未登录直接返回
		if(false == WCGSingleton<WCGSDKDataMgr>.instance.isSDKLogin())
		{
			// Normal mode with no SDK login returns null.
			return null;
		}
		// 构建请求
		return new WCGGC2SDK_004_006_ReqADMivitoSDK()
		{
			_m_sServerID		= WCGSingleton<WCGPHPConfigMgr>.instance.getServerID(),
			_m_sUID 			= _uid,	
			_m_iEventIndex 		= _eventIndex,
			_m_iLanguageType 	= (int)WCGGameSetting.instance.getCurrentLanguage(), 
			_m_sPHPURL 			= WCGSingleton<WCGPHPConfigMgr>.instance.getPHPADUrl() == null ? string.Empty : WCGSingleton<WCGPHPConfigMgr>.instance.getPHPADUrl(),
			_m_sPlatformId      = WCGSingleton<WCGPHPConfigMgr>.instance.getPlatformId().ToString(),
			_m_sInfo 			= _extraInfo
		};
	}
}
