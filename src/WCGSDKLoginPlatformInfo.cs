/*
 * Holds the display and request details of one login platform type: icon, name, ad strings and
 * sign URLs. initLoginPlatformInfo fills them from the app login platform reference table,
 * WCGSDKDataMgr and the PHP login config. The login and bind request builders then read the type,
 * ad strings and URLs. Until an initLoginPlatformInfo call returns true, every field keeps its
 * default value.
 */
using UnityEngine;
using LitJson;

/// <summary>
/// SDK PHP
/// </summary>
public class WCGSDKLoginPlatformInfo : WCGSingleton<WCGSDKLoginPlatformInfo> {
    private EWCGAppLoginPlatformType    _m_eLoginType;
    private WCGPSpriteIndex             _m_wIcon;
    private string                      _m_sName;
    private string                      _m_sAdfrom1;            // ad
    private string                      _m_sAdfrom2;            // ad
    private string                      _m_sSignAddress;
    private string                      _m_sLoginSignUrl;
    private string                      _m_sCheckBindSignUrl;
    private string                      _m_sCheckBindSignAddress;
    
    public EWCGAppLoginPlatformType loginType {
        get { return _m_eLoginType; }
    }

    public WCGPSpriteIndex loginIcon {
        get { return _m_wIcon; }
    }

    public string loginName {
        get { return _m_sName; }
    }
	
	public string adfrom1 {
        get { return _m_sAdfrom1; }
    }
	
	public string adfrom2 {
        get { return _m_sAdfrom2; }
    }

    public string loginSignUrl {
        get { return _m_sLoginSignUrl; }
    }

    public string chechBindSignUrl {
        get { return _m_sCheckBindSignUrl; }
    }

    /// <summary>
    /// Returns false without touching any field when the reference table has no row for the type,
    /// so a failed call leaves earlier values in place.
    /// </summary>
    public bool initLoginPlatformInfo(EWCGAppLoginPlatformType _loginType) {
        WCGAppLoginPlatformRefObj objRef = WCGSingleton<WCGPRefCoreMgr>.instance.appLoginPlatformMap.getRef((int)_loginType);
        if (objRef == null) {
            return false;
        }
        _m_wIcon    = objRef.icon;
        _m_sName    = objRef.name;
        // With a shared account, adfrom1 is the table's adfrom unchanged. Otherwise the device OS
        // name is put in front, so OS X and adfrom y give "X_y".
        if (WCGSingleton<WCGSDKDataMgr>.instance.isSharedAccount) {
            _m_sAdfrom1 = objRef.adfrom;
        } else {
            _m_sAdfrom1 = string.Format("{0}_{1}", WCGSingleton<WCGSDKDataMgr>.instance.deviceOSTye.ToString(), objRef.adfrom);
        }
        // Checked after the branch above, so GUEST always ends up with "guest" whatever the
        // shared-account setting.
        if (_loginType == EWCGAppLoginPlatformType.GUEST) {
            _m_sAdfrom1 = "guest";
        }
        // adfrom2 is never overridden for guests; channel c, OS X and adfrom y give "c_X_y".
        _m_sAdfrom2 = string.Format("{0}_{1}_{2}", WCGSingleton<WCGSDKDataMgr>.instance.channel, WCGSingleton<WCGSDKDataMgr>.instance.deviceOSTye.ToString(), objRef.adfrom);
        _m_sSignAddress = objRef.sign_address;
        _m_eLoginType = _loginType;

        // This is plain concatenation with no separator added, so the slash must come from
        // userSignUrl or sign_address.
        _m_sLoginSignUrl = string.Format("{0}{1}", WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.userSignUrl, _m_sSignAddress);
        _m_sCheckBindSignAddress = "/Source/index/type/305";
        // For every type except GUEST, the check-bind URL keeps whatever value it already had.
        if (_loginType == EWCGAppLoginPlatformType.GUEST) {
            _m_sCheckBindSignUrl = string.Format("{0}{1}", WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.userSignUrl, _m_sCheckBindSignAddress);
        }
        return true;
    }
}
