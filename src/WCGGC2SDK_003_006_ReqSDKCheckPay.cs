/// <summary>
/// Collects what the SDK pay check needs into one read-only request. It takes player identity,
/// level, guild, VIP level and currency balances, plus signing settings, from several singleton
/// managers, and two URLs from the passed pay platform info. makeData is the only builder. It
/// returns null when either the pay platform info or the current login platform info is missing, so
/// callers must check its result. makeData leaves the order id, money, currency, product fields and
/// sdkValue empty.
/// </summary>
public class WCGGC2SDK_003_006_ReqSDKCheckPay
{
	/// <summary>
	/// makeData sets this to string.Empty, and nothing in this class fills it later.
	/// </summary>
	private string _m_sGameOrderId;
	public string gameOrderId
	{
		get
		{
			return this._m_sGameOrderId;
		}
	}
	
	/// <summary>
	/// makeData fills this and _m_sPlayerId from the same value, the player's UID as a string, so
	/// both properties return the same text.
	/// </summary>
	private string _m_sAccountId;
	public string gameAccountId
	{
		get
		{
			return this._m_sAccountId;
		}
	}
	
	private string _m_sPlayerId;
	public string gamePlayerId
	{
		get
		{
			return this._m_sPlayerId;
		}
	}
	
	private string _m_sPlayerName;
	public string gamePlayerName
	{
		get
		{
			return this._m_sPlayerName;
		}
	}
	
	/// <summary>
	/// Level is read from the player parameter table under the LEVEL key and turned into a string.
	/// </summary>
	private string _m_sPlayerLevel;
	public string gamePlayerLevel
	{
		get
		{
			return this._m_sPlayerLevel;
		}
	}
	
	private string _m_sServerId;
	public string gameServerId
	{
		get
		{
			return this._m_sServerId;
		}
	}
	
	private string _m_sServerName;
	public string gameServerName
	{
		get
		{
			return this._m_sServerName;
		}
	}
	
	/// <summary>
	/// Holds the guild name, or string.Empty when the guild manager reports no guild.
	/// </summary>
	private string _m_sPartName;
	public string gamePartName
	{
		get
		{
			return this._m_sPartName;
		}
	}
	
	private string _m_sVipLevel;
	public string gameVipLevel
	{
		get
		{
			return this._m_sVipLevel;
		}
	}
	
	/// <summary>
	/// Gem, silver and VIP level are all numbers from the pay manager, turned into strings by
	/// makeData.
	/// </summary>
	private string _m_sGemNum;
	public string gameGemNum
	{
		get
		{
			return this._m_sGemNum;
		}
	}
	
	private string _m_sSilverNum;
	public string gameSilverNum
	{
		get
		{
			return this._m_sSilverNum;
		}
	}
	
	private string _m_sMoney;
	public string money
	{
		get
		{
			return this._m_sMoney;
		}
	}
	
	private string _m_sCurrency;
	public string currency
	{
		get
		{
			return this._m_sCurrency;
		}
	}
	
	private string _m_sSDKProductId;
	public string sdkProductId
	{
		get
		{
			return this._m_sSDKProductId;
		}
	}
	
	private string _m_sGameProductId;
	public string gameProductId
	{
		get
		{
			return this._m_sGameProductId;
		}
	}
	
	private string _m_sGameProductName;
	public string gameProductName
	{
		get
		{
			return this._m_sGameProductName;
		}
	}
	
	/// <summary>
	/// Comes from the passed pay platform info rather than from a manager, so it varies with the
	/// platform info given.
	/// </summary>
	private string _m_sRechargeCallBackUrl;
	public string rechargeCallBackUrl
	{
		get
		{
			return this._m_sRechargeCallBackUrl;
		}
	}
	
	private string _m_sSDKValue;
	public string sdkValue
	{
		get
		{
			return this._m_sSDKValue;
		}
	}
	
	private int _m_iPlatformID;
	public int platformID
	{
		get
		{
			return this._m_iPlatformID;
		}
	}
	
	private int _m_iGameID;
	public int gameID
	{
		get
		{
			return this._m_iGameID;
		}
	}
	
	private string _m_sCarrier;
	public string carrier
	{
		get
		{
			return this._m_sCarrier;
		}
	}
	
	private string _m_sChannal;
	public string channal
	{
		get
		{
			return this._m_sChannal;
		}
	}
	
	private string _m_sADFrom1;
	public string adfrom1
	{
		get
		{
			return this._m_sADFrom1;
		}
	}
	
	private string _m_sADFrom2;
	public string adfrom2
	{
		get
		{
			return this._m_sADFrom2;
		}
	}
	
	private string _m_sRsaprivatekey;
	public string rsaprivateKey
	{
		get
		{
			return this._m_sRsaprivatekey;
		}
	}
	
	/// <summary>
	/// Also comes from the pay platform info. It is paired with the sign key read from the SDK data
	/// manager.
	/// </summary>
	private string _m_sRechargeSignUrl;
	public string rechargeSignUrl
	{
		get
		{
			return this._m_sRechargeSignUrl;
		}
	}
	
	private string _m_sRechargeSignKey;
	public string rechargeSignKey
	{
		get
		{
			return this._m_sRechargeSignKey;
		}
	}

	/// <summary>
	/// Reads the current login type from the SDK data manager and looks up its login platform info.
	/// That info's two ad source fields end up in the request.
	/// </summary>
	public static WCGGC2SDK_003_006_ReqSDKCheckPay makeData(WCGSDKPayPlatformInfo _payPlatformInfo)
	{
		// 如果参数错误打印错误日志
		if(null == _payPlatformInfo)
		{
			// A null pay platform info is logged as an error before null is returned. The later
			// login-info check returns null without logging.
			UnityEngine.Debug.LogError("调用充值接口失败，原因：null == payPlatformInfo");
			return null;
		}
		// 公会名称
		string guildName = string.Empty;
		// HasGuild is checked first, so the guild object is never read when the player has no
		// guild.
		if(WCGSingleton<WCGGuildMgr>.instance.HasGuild())
		{
			guildName = WCGSingleton<WCGGuildMgr>.instance.guild.name;
		}
		// SDK登陆平台信息
		WCGSDKLoginPlatformInfo loginPlatformInfo = WCGSingleton<WCGSDKDataMgr>.instance.getSDKLoginPlatformInfo(WCGSingleton<WCGSDKDataMgr>.instance.nowLoginType);
		if(null == loginPlatformInfo)
		{
			// If there is no login platform info for the current login type, no request is built
			// and nothing is logged.
			return null;
		}
		// 构建请求
		return new WCGGC2SDK_003_006_ReqSDKCheckPay()
		{
			_m_sGameOrderId = string.Empty, 								// 游戏订单
			_m_sAccountId = WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID.ToString(), // 游戏账户ID
			_m_sPlayerId = WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID.ToString(),	// 玩家ID
			_m_sPlayerName = WCGSingleton<WCGPlayerMgr>.instance.playerInfo.PlayerName,
			_m_sPlayerLevel = WCGSingleton<WCGPlayerMgr>.instance.playerInfo[EWCGPlayerParam.LEVEL].ToString(),
			_m_sServerId = WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.serverId,
			_m_sServerName = WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.serverId,
			_m_sPartName = guildName,										// 公会名称
			_m_sVipLevel = WCGSingleton<WCGSDKAPIPayMgr>.instance.getVipLevel().ToString(), // VIP等级
			_m_sGemNum = WCGSingleton<WCGSDKAPIPayMgr>.instance.getGemNum().ToString(),// 宝石数量
			_m_sSilverNum = WCGSingleton<WCGSDKAPIPayMgr>.instance.getSilverNum().ToString(), // 银币数量
			
			_m_sMoney = string.Empty,
			_m_sCurrency = string.Empty,
			_m_sSDKProductId = string.Empty,
			_m_sGameProductId = string.Empty,
			_m_sGameProductName = string.Empty,	// 商品名称
			_m_sRechargeCallBackUrl = _payPlatformInfo.gamePayCallBackUrl,// 游戏充值回调地址
			_m_sSDKValue = string.Empty,					// 游戏开发商拓展信息
			_m_iPlatformID = WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.platformId, // 平台ID
			_m_iGameID = WCGSingleton<WCGSDKDataMgr>.instance.gameId,							// 游戏ID
			_m_sCarrier = WCGSingleton<WCGSDKDataMgr>.instance.carrier,				// 运营商标识
			_m_sChannal = WCGSingleton<WCGSDKDataMgr>.instance.channel,				// 渠道标识
			_m_sADFrom1 = loginPlatformInfo.adfrom1,								// 广告来源1
			_m_sADFrom2 = loginPlatformInfo.adfrom2,							// 广告来源2
			_m_sRsaprivatekey = WCGSingleton<WCGSDKDataMgr>.instance.rsaPublickey,		// RSA密钥
			_m_sRechargeSignUrl = _payPlatformInfo.gameOrderIdUrl,			// 充值签名URL
			_m_sRechargeSignKey = WCGSingleton<WCGSDKDataMgr>.instance.rechargeOrderSignKey// 充值签名KEY
		};
	}
}	
