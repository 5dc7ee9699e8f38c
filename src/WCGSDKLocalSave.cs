/*
 * Persists the last login platform through the base setting class under "wcgsdklocalsave", stored
 * as the enum name followed by the separator, so NONE becomes "NONE&sdklocalsave&".
 * saveLastLoginType stores, saves and notifies the listener, while clear stores NONE and saves
 * without notifying.
 */
using UnityEngine;
using System;
using GarvaFen;

public class WCGSDKLocalSave : _AALBasicSettingInfo 
{
	public Action<EWCGAppLoginPlatformType>	LastLoginTypeDelegate = null;

	private static WCGSDKLocalSave _m_gInstance = new WCGSDKLocalSave();

	private const string SDKLocalSaveSplit = "&sdklocalsave&";

	private EWCGAppLoginPlatformType _m_eLastLoginPlatformType = EWCGAppLoginPlatformType.NONE;

	public WCGSDKLocalSave() : base( "wcgsdklocalsave" )
	{}

	public static WCGSDKLocalSave instance
	{
		get
		{ 
			if ( _m_gInstance == null ) 
			{
				_m_gInstance = new WCGSDKLocalSave();
			}
			
			return _m_gInstance;
		}
	}

	public EWCGAppLoginPlatformType lastLoginType
	{
		get{ return _m_eLastLoginPlatformType; }
	}

	protected override void _initSettingStr(string _infoStr)
	{
		if (_infoStr == null || _infoStr.Length < 1) return;
		
		// The separator holds no regex metacharacters, so it splits literally. The first segment
		// is parsed case-insensitively, and a name that is not in the enum makes Enum.Parse throw.
		string[] info = System.Text.RegularExpressions.Regex.Split(_infoStr, SDKLocalSaveSplit);
		if (info.Length > 0)
		{
			_m_eLastLoginPlatformType = (EWCGAppLoginPlatformType)Enum.Parse(typeof(EWCGAppLoginPlatformType), info[0], true);
		}
	}

	protected override string _makeSettingStr()
	{
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		sb.Append( _m_eLastLoginPlatformType.ToString() );	
		sb.Append( SDKLocalSaveSplit );
		return sb.ToString();
	}

	public void clear()
	{
		_m_eLastLoginPlatformType = EWCGAppLoginPlatformType.NONE;
		saveSetting();
	}

	public void saveLastLoginType(EWCGAppLoginPlatformType _loginType)
	{
		_m_eLastLoginPlatformType = _loginType;
		saveSetting();

		if( LastLoginTypeDelegate != null )
		{
			LastLoginTypeDelegate( _loginType );
		}
	}
}
