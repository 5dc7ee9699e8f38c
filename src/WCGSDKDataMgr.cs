/*
 * Keeps the client-side state of the login SDK: a success flag for each startup stage, the SDK
 * config reply, the login and pay platforms, the client version string and the last login
 * platform. The stage flags are only changed through their setters. The constructor reads the
 * camera's version info and the local save, and subscribes to the local save so the last login
 * type follows every saveLastLoginType call, including the one logout makes. loadSDKRefData reads
 * the PHP login config and the pay platform table, so it needs both to be available.
 */
using UnityEngine;
using System;
using GarvaFen;
using System.Collections.Generic;

public class WCGSDKDataMgr : WCGSingleton<WCGSDKDataMgr>
{
	/// <summary>
	/// Invoked by setGetSDKConfigState on every call, whether the reported state is success or
	/// failure.
	/// </summary>
	public Action onGetSDKConfigDelegate = null;
	
	private bool _m_bIsPermissionsSuc = false;
	private bool _m_bIsInitSDKSuc = false;
	private bool _m_bIsUpdateSDKSuc = false;
	private bool _m_bIsGetSDKConfigSuc = false;
	private bool _m_bIsLoadSDKRefDataSuc = false;
	
	private EWCGDeviceOSType _m_eOSType = EWCGDeviceOSType.Android;
	
	private string _m_sSignKey = "YOUR_LOGIN_SIGN_KEY";
	private string _m_sRSAPublicKey = "YOUR_RSA_PUBLIC_KEY";
	private string _m_sRechargeOrderSignKey = "YOUR_RECHARGE_ORDER_SIGN_KEY";
	
	private string _m_sClientVersion;
	private int _m_iGameId;
	private string _m_sCarrier;
	private string _m_sChannel;
	private bool _m_bIsSharedAccount = false;
	
	private List<WCGSDKLoginPlatformInfo> _m_lSDKLoginPlatformList = null;
	
	private WCGSDKReturn_SDKConfig _m_wSDKConfig = null;

	private EWCGAppLoginPlatformType _m_eLastLoginType = EWCGAppLoginPlatformType.NONE;

	private bool _m_bGuestIsBind = false;
	
	public WCGSDKDataMgr()
	{
		// Joins the four version parts with underscores, so 1, 2, 3 and 45 become "1_2_3_45". Null
		// version info leaves clientVersion null.
		WCGClientInfo clientVersionInfo = WCGSingleton<WCGGame>.instance.mainCamera.ClientVersionInfo;
		if( clientVersionInfo != null )
		{
			_m_sClientVersion = string.Format( "{0}_{1}_{2}_{3}",
												clientVersionInfo.majorVersion,
												clientVersionInfo.minorVersion,
												clientVersionInfo.revisionVersion,
												clientVersionInfo.buildVersion );
		}
		
		_m_lSDKLoginPlatformList = new List<WCGSDKLoginPlatformInfo>();

		// The local save is initialised before lastLoginType is read, so the stored platform is
		// what gets copied.
		WCGSDKLocalSave.instance.init();
		_m_eLastLoginType = WCGSDKLocalSave.instance.lastLoginType;

		// Keeps _m_eLastLoginType in step with the local save without having to poll it.
		WCGSDKLocalSave.instance.LastLoginTypeDelegate += _onLastLoginTypeChg;
	}

	public bool isPermissionsSuc
	{
		get{ return _m_bIsPermissionsSuc; }
	}
	
	public bool isInitSDKSuc
	{
		get{ return _m_bIsInitSDKSuc; }
	}
	
	public bool isUpdateSDKSuc
	{
		get{ return _m_bIsUpdateSDKSuc; }
	}
	
	public bool isGetSDKConfigSuc
	{
		get{ return _m_bIsGetSDKConfigSuc; }
	}
	
	public bool isLoadSDKRefDataSuc
	{
		get{ return _m_bIsLoadSDKRefDataSuc; }
	}
	
	public EWCGDeviceOSType deviceOSTye
	{
		get{ return _m_eOSType; }
	}
	
	public string loginSignKey
	{
		get{ return _m_sSignKey; }
	}
	
	public string rsaPublickey
	{
		get{ return _m_sRSAPublicKey; }
	}
	
	public string rechargeOrderSignKey
	{
		get{ return _m_sRechargeOrderSignKey; }
	}
	
	public string clientVersion
	{
		get{ return _m_sClientVersion; }
	}
	
	public int gameId
	{
		get{ return _m_iGameId; }
	}
	
	public string carrier
	{
		get{ return _m_sCarrier; }
	}
	
	public string channel
	{
		get{ return _m_sChannel; }
	}
	
	public bool isSharedAccount
	{
		get{ return _m_bIsSharedAccount; }
	}
	
	public List<WCGSDKLoginPlatformInfo> sdkLoginPlatformList
	{
		get{ return _m_lSDKLoginPlatformList; }
	}
	
	public WCGSDKReturn_SDKConfig sdkconfig
	{
		get{ return _m_wSDKConfig; }
	}
	
	public EWCGAppLoginPlatformType lastLoginType
	{
		get{ return _m_eLastLoginType; }
	}

	public bool isBindGuest
	{
		get{ return _m_bGuestIsBind; }
	}
	
	/// <summary>
	/// Returns true at once when SDK login is off. Otherwise it needs the permission, init, update
	/// and config flags all true; the ref-data flag plays no part.
	/// </summary>
	public bool getIsPlatformInitSuc()
	{
		if( isSDKLogin() == false )
		{
			return true;
		}
		
		bool isSuc = false;
		
		if( isSDKLogin() == false )
		{
			return true;
		}
					
		if( _m_bIsPermissionsSuc && _m_bIsInitSDKSuc && _m_bIsUpdateSDKSuc && _m_bIsGetSDKConfigSuc )
		{
			isSuc = true;
		}
		
		return isSuc;
	}
	
	public void loadSDKRefData(Action<bool> _onLoadSDKRefData)
	{
		// int.Parse throws when gameId is not a whole number, leaving the fields below unchanged.
		_m_iGameId = int.Parse( WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.gameId );
		_m_sCarrier = WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.carrier;
		_m_sChannel = WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.channel;
		_m_bIsSharedAccount = WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.isShareAccount;
		
		List<EWCGAppLoginPlatformType> lLoginPlatTypeList = WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.loginPlatTypeList;
	
		WCGSDKLoginPlatformInfo loginPlatformInfo = null;

		// The login list is rebuilt only when the config supplies a list; a null list keeps the
		// previous entries. Platforms whose initLoginPlatformInfo returns false are left out.
		if (lLoginPlatTypeList != null)
		{
			_m_lSDKLoginPlatformList.Clear();
			for (int i = 0; i < lLoginPlatTypeList.Count; i++) 
			{
				loginPlatformInfo = new WCGSDKLoginPlatformInfo();
				
				if( loginPlatformInfo.initLoginPlatformInfo(lLoginPlatTypeList[i]) )
				{
					_m_lSDKLoginPlatformList.Add(loginPlatformInfo);
				}
			}
		}
		
		// The pay list is always cleared and rebuilt. A null table leaves it empty, and null rows
		// or rows whose init fails are skipped.
		_m_lSDKPayPlatformList.Clear();
		List<WCGAppPayPlatformRefObj> payRefList = WCGSingleton<WCGPRefCoreMgr>.instance.appPayPlatformMap.getAllRefList();
		for (int i = 0; payRefList != null && i < payRefList.Count; i++)
		{
			WCGSDKPayPlatformInfo payPlatformInfo = new WCGSDKPayPlatformInfo();
			if (payRefList[i] != null && payPlatformInfo.initPayPlatformInfo(payRefList[i].type))
			{
				_m_lSDKPayPlatformList.Add(payPlatformInfo);
			}
		}

		// The callback always receives true. This method does not set _m_bIsLoadSDKRefDataSuc;
		// that flag changes only through setLoadSDKRefDataState.
		if( _onLoadSDKRefData != null )
		{
			_onLoadSDKRefData( true );
		}
	}

	public void setPermissionsState(bool _isSuc)
	{
		_m_bIsPermissionsSuc = _isSuc;
	}
	
	public void setInitSDKState(bool _isSuc)
	{
		_m_bIsInitSDKSuc = _isSuc;
	}
	
	public void setUpdateSDKState(bool _isSuc)
	{
		_m_bIsUpdateSDKSuc = _isSuc;
	}
	
	public void setGetSDKConfigState(bool _isSuc, WCGSDKReturn_SDKConfig _sdkConfig)
	{
		// Stores the flag and the config even on failure, before listeners are told.
		_m_bIsGetSDKConfigSuc = _isSuc;	
		_m_wSDKConfig = _sdkConfig;

		if( onGetSDKConfigDelegate != null )
		{
			onGetSDKConfigDelegate();
		}
	}
	
	public void setLoadSDKRefDataState(bool _isSuc)
	{
		_m_bIsLoadSDKRefDataSuc = _isSuc;
	}

	public void setGuestIsBind(bool _isBind)
	{
		_m_bGuestIsBind = _isBind;
	}
	
	/// <summary>
	/// Returns the first non-null entry whose loginType matches, or null when the list is null or
	/// holds no match.
	/// </summary>
	public WCGSDKLoginPlatformInfo getSDKLoginPlatformInfo(EWCGAppLoginPlatformType _loginType)
	{
		if( _m_lSDKLoginPlatformList == null )
		{
			return null;
		}
		
		WCGSDKLoginPlatformInfo lpInfo = null;
		
		for (int i = 0; i < _m_lSDKLoginPlatformList.Count; i++) 
		{
			lpInfo = _m_lSDKLoginPlatformList[i];
			
			if( lpInfo == null )
			{
				continue;
			}
			
			if( lpInfo.loginType == _loginType )
			{
				return lpInfo;
			}
		}
		
		return null;
	}
	
	// Whether the SDK has its own exit box, and whether it shows one while in game.
	public bool isHaveSDKExitTipBox { get; set; }
	public bool isShowExitTipBoxForInGame { get; set; }

	// Set when the SDK asks to log in again automatically with that platform.
	public bool isReAutoLogin { get; set; }
	public EWCGAppLoginPlatformType reAutoLoginType { get; set; }

	// Whether this login created the account; the login replies do not say so, so it stays false.
	public bool isNewAccount { get; set; }

	/// <summary>
	/// The platform the player logged in with.
	/// </summary>
	public EWCGAppLoginPlatformType nowLoginType
	{
		// Reads the same field as lastLoginType, so both change together when the local save
		// reports a new type.
		get { return _m_eLastLoginType; }
	}

	// The pay platforms of the pay platform table (built with the login platforms).
	private List<WCGSDKPayPlatformInfo> _m_lSDKPayPlatformList = new List<WCGSDKPayPlatformInfo>();
	/// <summary>
	/// The list is created by its field initializer, so it exists before loadSDKRefData first
	/// clears it.
	/// </summary>
	public List<WCGSDKPayPlatformInfo> sdkPayPlatformList
	{
		get { return _m_lSDKPayPlatformList; }
	}

	// The entries of the SDK user centre, as the SDK lists them.
	private List<string> _m_lSDKUserCenterMsgList = new List<string>();
	public List<string> sdkUserCenterMsgList
	{
		get { return _m_lSDKUserCenterMsgList; }
	}

	public bool isSDKLogin()
	{
		bool isSDKLoginInit = WCGSingleton<WCGGame>.instance.mainCamera.isUseSDKLogin;
		return isSDKLoginInit;
	}

	private void _onLastLoginTypeChg(EWCGAppLoginPlatformType _loginType)
	{
		_m_eLastLoginType = _loginType;
	}

	public EWCGLanguage getLanguage(string language)
	{
		// zh zh-CN zh中国 cn 简体中文
		if( language == null )
		{
			return EWCGLanguage.NONE;
		}
		
		// Tests run case-insensitively in a fixed order, and the first substring hit wins. So
		// "en-CN" contains "cn" and yields ZH_CN. A string matching none of the tests yields NONE.
		if( language.IndexOf("zh",StringComparison.OrdinalIgnoreCase) > -1 || language.IndexOf("cn",StringComparison.OrdinalIgnoreCase) > -1 )
		{
			return EWCGLanguage.ZH_CN;
		}
		
		// en en-us en国 us 美国
		if( language.IndexOf("en",StringComparison.OrdinalIgnoreCase) > -1 || language.IndexOf("us",StringComparison.OrdinalIgnoreCase) > -1 )
		{
			return EWCGLanguage.EN_US;
		}
		
		// ja-jp ja jp
		if( language.IndexOf("ja",StringComparison.OrdinalIgnoreCase) > -1 || language.IndexOf("jp") > -1 )
		{
			return EWCGLanguage.JA_JP;
		}

		// tr-tr tr
		if( language.IndexOf("tr",StringComparison.OrdinalIgnoreCase) > -1 )
		{
			return EWCGLanguage.TR_TR;
		}

		// ru-ru ru
		if( language.IndexOf("ru",StringComparison.OrdinalIgnoreCase) > -1 )
		{
			return EWCGLanguage.RU_RU;
		}

		return EWCGLanguage.NONE;
	}

	public void logout()
	{
		// Saving NONE also resets _m_eLastLoginType through the subscribed delegate. The settings
		// scene is then closed if it is open, the stored token info is cleared, and relogin runs
		// last.
		WCGSDKLocalSave.instance.saveLastLoginType( EWCGAppLoginPlatformType.NONE );

		if( _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneSetOption>.instance.isEntered )
		{
			_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneSetOption>.instance.quitScene();
		}

		WCGLoginTokenSetting.instance.ClearSettinInfo();
		WCGSingleton<WCGGame>.instance.relogin();
	}
}
