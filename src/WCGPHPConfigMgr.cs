/*
 * Fetches and holds the login configuration served from a PHP address, and answers connection and
 * resource lookups from it. reqDownloadPHPUrlForLoginConfig sends the configured address and the
 * client version to the SDK layer and counts attempts. setPHPUrlForLoginConfig takes the returned
 * JSON text and parses it into WCGPHPUrlForLoginConfig. On success it marks the download done and
 * runs the stored callback; on failure it shows a one-button message that quits the app. The
 * getters take values from the parsed config and otherwise fall back to the main camera's
 * platInfo; depending on the getter, the config is used when a PHP address is configured or only
 * after a successful download.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using LitJson;

/**<!-- PHP地址配置 -->
 */
public class WCGPHPConfigMgr : WCGSingleton<WCGPHPConfigMgr>
{
  /// <summary>
  /// PHP配置信息
  /// </summary>
  private WCGPHPUrlForLoginConfig _m_wPHPUrlForLoginConfig;

  /// <summary>
  /// 请求下载PHP地址配置成功的回调句柄
  /// </summary>
  private Action    _m_dDownloadPHPUrlForLoginSuc;

  /// <summary>
  /// 是否下载成功
  /// </summary>
  private bool      _m_bIsDownloadSuc;

  /// <summary>
  /// 尝试下载次数
  /// </summary>
  private int       _m_iTryDownloadIndex;

  //! MEMBER METHOD ---------------------------------------------------
 public WCGPHPConfigMgr()
 {
   _m_iTryDownloadIndex                     = 0;
   _m_bIsDownloadSuc                        = false;
   _m_wPHPUrlForLoginConfig                 = new WCGPHPUrlForLoginConfig();
 }

  public WCGPHPUrlForLoginConfig phpUrlForLoginConfig
  {
    get
    {
      return _m_wPHPUrlForLoginConfig;
    }
  }

  public bool isDownloadSuc
  {
    get
    {
      return _m_bIsDownloadSuc;
    }
  }

  public void reqDownloadPHPUrlForLoginConfig(Action _onDownSucCallBack)
  {
    // Clearing the flag here makes the flag-based getters fall back to defaults until this
    // attempt's reply is parsed.
    _m_bIsDownloadSuc                   = false;
    _m_dDownloadPHPUrlForLoginSuc       = _onDownSucCallBack;
    // With no PHP address the callback runs at once and no request is sent; isDownloadSuc stays
    // false, so the getters that check it use their defaults.
    if (WCGSingleton<WCGGame>.instance.mainCamera.platInfo.phpUrlForLogin == null ||
      WCGSingleton<WCGGame>.instance.mainCamera.platInfo.phpUrlForLogin.Length == 0)
    {
      Debug.LogError("PHP URL 没有配置");
      //! 如果没有配置php地址出直接返回登录界面
      if (_m_dDownloadPHPUrlForLoginSuc != null)
      {
        _m_dDownloadPHPUrlForLoginSuc();
      }
      return;
    }
    // The counter rises per request and resets only in setPHPUrlForLoginConfig, so four requests
    // go out (index 0 through 3). The fifth call, at index 4, only logs, and its callback never
    // runs.
    if (_m_iTryDownloadIndex > 3)
    {
      //! 尝试失败超过3次则输出错误
      Debug.LogError("PHP配置尝试下载：" + _m_iTryDownloadIndex + "次失败,请检查PHP配置下载地址和网络后重新启动游戏尝试！");
      return;
    }
    _m_iTryDownloadIndex                += 1;
    WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(1, 5, new WCGSDK2GC_001_005_RetDownloadPHPUrlForLogin(), WCGGC2SDK_001_005_ReqDownloadPHPUrlForLogin.makeData(WCGSingleton<WCGGame>.instance.mainCamera.platInfo.phpUrlForLogin,
      WCGSingleton<WCGSDKDataMgr>.instance.clientVersion));
  }

  public void setPHPUrlForLoginConfig(string _phpUrlForLoginConfig)
  {
    // Any reply resets the attempt counter, even one that fails to parse.
    _m_iTryDownloadIndex                = 0;
    bool lIsParsed                      = false;
    // A JSON or cast error inside the parser is logged here and then treated like a failed parse.
    try
    {
      lIsParsed                         = analysisPHPUrlForLoginConfig(_phpUrlForLoginConfig);
    }
    catch (Exception e)
    {
      Debug.LogError(e);
    }
    if (lIsParsed)
    {
      _m_bIsDownloadSuc                 = true;
      if (_m_dDownloadPHPUrlForLoginSuc != null)
      {
        _m_dDownloadPHPUrlForLoginSuc();
      }
    }
    else
    {
      Debug.LogError("下载PHP配置失败,解析失败 _phpUrlForLoginConfig=" + _phpUrlForLoginConfig);
      // On failure the stored callback is not run; the only way forward is the message's button,
      // which calls Application.Quit.
      WCGPMesMgr.instance.showOneBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*sever_still_close"), 
        WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*comfirm"), 
        ()=>
      {
        Application.Quit();
      });
    }
  }

  /// <summary>
  /// 获取服务器连接地址
  /// </summary>
  /// <returns></returns>
  public string getConnectServerIp()
  {
    string lRet                        = WCGSingleton<WCGGame>.instance.mainCamera.platInfo.connectIp;
    // This checks only that the PHP address is longer than 2 characters, not isDownloadSuc, so the
    // config's IPv4 address is returned even before a download succeeds.
    if (WCGSingleton<WCGGame>.instance.mainCamera.platInfo.phpUrlForLogin != null &&
      WCGSingleton<WCGGame>.instance.mainCamera.platInfo.phpUrlForLogin.Length > 2)
    {
      //! 说明已经连接php配置地址
      lRet                              = _m_wPHPUrlForLoginConfig.serverConnectIpForIpv4;
    }
    return lRet;
  }

  /// <summary>
  /// 获取服务器连接端口
  /// </summary>
  /// <returns></returns>
  public int getConnectServerPort()
  {
    int lRet                           = WCGSingleton<WCGGame>.instance.mainCamera.platInfo.port;
    if (WCGSingleton<WCGGame>.instance.mainCamera.platInfo.phpUrlForLogin != null &&
      WCGSingleton<WCGGame>.instance.mainCamera.platInfo.phpUrlForLogin.Length > 2)
    {
      //! 说明已经连接php配置地址
      lRet                             = int.Parse(_m_wPHPUrlForLoginConfig.serverConnectPortForIpv4);
    }
    return lRet;
  }

  /// <summary>
  /// 获取游戏公共资源地址
  /// </summary>
  /// <returns></returns>
  public string getGamePlatResUrl()
  {
    string lRet                        = WCGSingleton<WCGGame>.instance.mainCamera.platInfo.platResURL;
    // Needs both a configured address and at least one CDN entry, and takes the first entry:
    // cdnUrl "a||b" with platUrlPath "p" gives "a/p".
    if (WCGSingleton<WCGGame>.instance.mainCamera.platInfo.phpUrlForLogin != null &&
      WCGSingleton<WCGGame>.instance.mainCamera.platInfo.phpUrlForLogin.Length > 2 &&
      _m_wPHPUrlForLoginConfig.gamePlatResCDNUrlList != null &&
      _m_wPHPUrlForLoginConfig.gamePlatResCDNUrlList.Count > 0)
    {
      //! 说明已经连接php配置地址
      lRet                             = _m_wPHPUrlForLoginConfig.gamePlatResCDNUrlList[0];
    }
    return lRet;
  }

  /// <summary>
  /// 获取游戏资源Url地址
  /// </summary>
  /// <returns></returns>
  public string getGameResUrl()
  {
    string lRet                        = WCGSingleton<WCGGame>.instance.mainCamera.platInfo.gameResURL;
    // Same rule as the plat resource URL, built from gameUrlPath instead.
    if (WCGSingleton<WCGGame>.instance.mainCamera.platInfo.phpUrlForLogin != null &&
      WCGSingleton<WCGGame>.instance.mainCamera.platInfo.phpUrlForLogin.Length > 2 &&
      _m_wPHPUrlForLoginConfig.gameResCDNUrlList != null &&
      _m_wPHPUrlForLoginConfig.gameResCDNUrlList.Count > 0)
    {
      //! 说明已经连接php配置地址
      lRet                             = _m_wPHPUrlForLoginConfig.gameResCDNUrlList[0];
    }
    return lRet;
  }

  public string getPHPADUrl()
  {
    string lRet                        = string.Empty;
    // Prefers the downloaded loginUrl, then the platInfo default, else an empty string; a base of
    // "x" yields "x/Wguide/index".
    if (_m_bIsDownloadSuc)
    {
      lRet                             = string.Format("{0}/Wguide/index", _m_wPHPUrlForLoginConfig.userSignUrl);
    }
    else if (!string.IsNullOrEmpty(WCGSingleton<WCGGame>.instance.mainCamera.platInfo.phpADDefaultURL))
    {
      lRet                             = string.Format("{0}/Wguide/index", WCGSingleton<WCGGame>.instance.mainCamera.platInfo.phpADDefaultURL);
    }
    return lRet;
  }

  /// <summary>
  /// 获取服务器ID
  /// </summary>
  /// <returns></returns>
  public string getServerID()
  {
    // This getter, getPlatformId and getIsOpenPHPAD read the config only after a successful
    // download; before that they give "0", 0 and true.
    if (_m_bIsDownloadSuc)
    {
      return _m_wPHPUrlForLoginConfig.serverId;
    }
    return "0";
  }

  /// <summary>
  /// 获取当前平台ID（注:分ArmV7, Arm64[ios7], x86的64位）
  /// </summary>
  /// <returns></returns>
  public int getPlatformId()
  {
    if (_m_bIsDownloadSuc)
    {
      return _m_wPHPUrlForLoginConfig.platformId;
    }
    return 0;
  }

  /// <summary>
  /// 获取是否打开第三方广告
  /// </summary>
  /// <returns></returns>
  public bool getIsOpenPHPAD()
  {
    if (_m_bIsDownloadSuc)
    {
      return _m_wPHPUrlForLoginConfig.isOpenPHPAD;
    }
    // Ads default to on when no config has been downloaded.
    return true;
  }

  /// <summary>
  /// Whether ads are on for this client version. The config names no version without ads, so
  /// every version follows the global switch.
  /// </summary>
  public bool getIsOpenPHPADByVersion()
  {
    return true;
  }

  /// <summary>
  /// The PHP login config address, or null when none is set or the config is not downloaded.
  /// </summary>
  public string getPHPURLForLogin()
  {
    string url = WCGSingleton<WCGGame>.instance.mainCamera.platInfo.phpUrlForLogin;
    if (!_m_bIsDownloadSuc || string.IsNullOrEmpty(url))
    {
      return null;
    }
    return url;
  }

  /// <summary>
  /// 解析PHP地址配置文件
  /// </summary>
  /// <param name="_phpUrlForLoginConfig"></param>
  /// <returns></returns>
  private bool analysisPHPUrlForLoginConfig(string _phpUrlForLoginConfig)
  {
    // Null text returns false; malformed JSON throws from JsonMapper and is caught by
    // setPHPUrlForLoginConfig.
    if (_phpUrlForLoginConfig == null)
    {
      return false;
    }
    JsonData lJsonData = JsonMapper.ToObject(_phpUrlForLoginConfig);
    if (lJsonData == null)
    {
      return false;
    }
    bool lIsSucc                       = false;
    // A missing or false status returns before any field is written, so the config keeps its
    // earlier values.
    if (lJsonData.Keys.Contains("status") && lJsonData["status"] != null)
    {
      lIsSucc                          =  (bool)lJsonData["status"];
    }
    if (!lIsSucc)
    {
      return false;
    }
    string l_platURLPath               = string.Empty;
    string l_gameURLPath               = string.Empty;
    string l_cdnURL                    = string.Empty;
    string l_rawURL                    = string.Empty;
    string l_aosP                      = string.Empty;

    if (_m_wPHPUrlForLoginConfig == null)
    {
      _m_wPHPUrlForLoginConfig         = new WCGPHPUrlForLoginConfig();
    }
    // Every key is optional: an absent or null key leaves that field's earlier value in place, so
    // values carry over from one parse to the next.
    if (lJsonData.Keys.Contains("newestVersion") && lJsonData["newestVersion"] != null)
    {
      _m_wPHPUrlForLoginConfig.newClientVersion = lJsonData["newestVersion"].ToString();
    }

    if (lJsonData.Keys.Contains("forceUpdate") && lJsonData["forceUpdate"] != null)
    {
      // The (bool) casts and int.Parse throw when the JSON value has another type, which stops the
      // parse midway with the earlier fields already written.
      _m_wPHPUrlForLoginConfig.isForcedUpdateClient       = (bool)lJsonData["forceUpdate"];
    }

    if (lJsonData.Keys.Contains("updateUrl") && lJsonData["updateUrl"] != null)
    {
      _m_wPHPUrlForLoginConfig.newClientUpdateUrl = lJsonData["updateUrl"].ToString();
    }

    if (lJsonData.Keys.Contains("ifshowUpdate") && lJsonData["ifshowUpdate"] != null)
    {
      _m_wPHPUrlForLoginConfig.isPromptUpdateClient = (bool)lJsonData["ifshowUpdate"];
    }

    if (lJsonData.Keys.Contains("platform") && lJsonData["platform"] != null)
    {
      _m_wPHPUrlForLoginConfig.platformId = int.Parse(lJsonData["platform"].ToString());
    }

    // The path, CDN, raw URL and aosP values are held in locals and combined into lists after all
    // keys are read.
    if (lJsonData.Keys.Contains("platUrlPath") && lJsonData["platUrlPath"] != null)
    {
      l_platURLPath = lJsonData["platUrlPath"].ToString();
    }

    if (lJsonData.Keys.Contains("gameUrlPath") && lJsonData["gameUrlPath"] != null)
    {
      l_gameURLPath = lJsonData["gameUrlPath"].ToString();
    }

    if (lJsonData.Keys.Contains("ip4") && lJsonData["ip4"] != null)
    {
      _m_wPHPUrlForLoginConfig.serverConnectIpForIpv4 = lJsonData["ip4"].ToString();
    }

    if (lJsonData.Keys.Contains("ip6") && lJsonData["ip6"] != null)
    {
      _m_wPHPUrlForLoginConfig.serverConnectIpForIpv6 = lJsonData["ip6"].ToString();
    }

    if (lJsonData.Keys.Contains("serverPort") && lJsonData["serverPort"] != null)
    {
      // One serverPort value fills both the IPv4 and the IPv6 port.
      _m_wPHPUrlForLoginConfig.serverConnectPortForIpv4 = lJsonData["serverPort"].ToString();
      _m_wPHPUrlForLoginConfig.serverConnectPortForIpv6 = lJsonData["serverPort"].ToString();
    }

    if (lJsonData.Keys.Contains("purchaseUrl") && lJsonData["purchaseUrl"] != null)
    {
      _m_wPHPUrlForLoginConfig.rechargeSignUrl = lJsonData["purchaseUrl"].ToString();
    }

    if (lJsonData.Keys.Contains("loginUrl") && lJsonData["loginUrl"] != null)
    {
      _m_wPHPUrlForLoginConfig.userSignUrl = lJsonData["loginUrl"].ToString();
    }

    if (lJsonData.Keys.Contains("cdnUrl") && lJsonData["cdnUrl"] != null)
    {
      l_cdnURL = lJsonData["cdnUrl"].ToString();
    }

    if (lJsonData.Keys.Contains("rawUrl") && lJsonData["rawUrl"] != null)
    {
      l_rawURL = lJsonData["rawUrl"].ToString();
    }

    if (lJsonData.Keys.Contains("custUrl") && lJsonData["custUrl"] != null)
    {
      _m_wPHPUrlForLoginConfig.customerServiceURL = lJsonData["custUrl"].ToString();
    }

    if (lJsonData.Keys.Contains("gameid") && lJsonData["gameid"] != null)
    {
      _m_wPHPUrlForLoginConfig.gameId = lJsonData["gameid"].ToString();
    }

    if (lJsonData.Keys.Contains("carrier") && lJsonData["carrier"] != null)
    {
      _m_wPHPUrlForLoginConfig.carrier = lJsonData["carrier"].ToString();
    }

    if (lJsonData.Keys.Contains("channel") && lJsonData["channel"] != null)
    {
      _m_wPHPUrlForLoginConfig.channel = lJsonData["channel"].ToString();
    }

    if (lJsonData.Keys.Contains("aosP") && lJsonData["aosP"] != null)
    {
      l_aosP                           = lJsonData["aosP"].ToString();
    }

    if (lJsonData.Keys.Contains("accS") && lJsonData["accS"] != null)
    {
      _m_wPHPUrlForLoginConfig.isShareAccount = (bool)lJsonData["accS"];
    }

    if (lJsonData.Keys.Contains("serverId") && lJsonData["serverId"] != null)
    {
      _m_wPHPUrlForLoginConfig.serverId = lJsonData["serverId"].ToString();
    }
    if (lJsonData.Keys.Contains("ifpush") && lJsonData["ifpush"] != null)
    {
      _m_wPHPUrlForLoginConfig.isOpenPHPAD = (bool)lJsonData["ifpush"];
    }

    //! 将CDN进行文件分解
    string lCDNPlatResUrl              = string.Empty;
    // The four URL lists are rebuilt on each successful parse, and each "||"-separated base gets
    // both paths: cdnUrl "h1||h2" with platUrlPath "p" and gameUrlPath "g" gives [h1/p, h2/p] and
    // [h1/g, h2/g].
    _m_wPHPUrlForLoginConfig.gamePlatResCDNUrlList = new List<string>();
    _m_wPHPUrlForLoginConfig.gameResCDNUrlList     = new List<string>();
    // Without a cdnUrl key the string stays empty, both lists stay empty, and the two resource
    // getters fall back to platInfo.
    string[] lSplitCDN = l_cdnURL.Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries);
    for (int i = 0; i < lSplitCDN.Length; i++)
    {
      lCDNPlatResUrl = string.Format("{0}/{1}", lSplitCDN[i], l_platURLPath);
      _m_wPHPUrlForLoginConfig.gamePlatResCDNUrlList.Add(lCDNPlatResUrl);
      lCDNPlatResUrl = string.Format("{0}/{1}", lSplitCDN[i], l_gameURLPath);
      _m_wPHPUrlForLoginConfig.gameResCDNUrlList.Add(lCDNPlatResUrl);
    }

    //! 将RawURL进行文件分解
    string lRawPlatResUrl              = string.Empty;
    _m_wPHPUrlForLoginConfig.gamePlatResRawUrlList = new List<string>();
    _m_wPHPUrlForLoginConfig.gameResRawUrlList     = new List<string>();
    // Raw URLs are split the same way into their own pair of lists; empty pieces between
    // separators are dropped.
    string[] lSplitRawURL              = l_rawURL.Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries);
    for (int i = 0; i < lSplitRawURL.Length; i++)
    {
      lRawPlatResUrl = string.Format("{0}/{1}", lSplitRawURL[i], l_platURLPath);
      _m_wPHPUrlForLoginConfig.gamePlatResRawUrlList.Add(lRawPlatResUrl);
      lRawPlatResUrl = string.Format("{0}/{1}", lSplitRawURL[i], l_gameURLPath);
      _m_wPHPUrlForLoginConfig.gameResRawUrlList.Add(lRawPlatResUrl);
    }

    //! 解析支持的平台登录方式
    EWCGAppLoginPlatformType l_appLoginType = EWCGAppLoginPlatformType.NONE;
    // The login type list is rebuilt each parse from the "||"-separated aosP text, so a missing
    // key leaves it empty.
    _m_wPHPUrlForLoginConfig.loginPlatTypeList = new List<EWCGAppLoginPlatformType>();
    string[] l_appLoginPushList        = l_aosP.Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries);
    for (int i = 0; i < l_appLoginPushList.Length; i++)
    {
      // Names match the enum case-insensitively; an unknown name is skipped.
      try
      {
        l_appLoginType                 = (EWCGAppLoginPlatformType)Enum.Parse(typeof(EWCGAppLoginPlatformType), l_appLoginPushList[i], true);
      }
      catch (ArgumentException)
      {
        continue;
      }
      if (l_appLoginType != EWCGAppLoginPlatformType.NONE)
      {
        _m_wPHPUrlForLoginConfig.loginPlatTypeList.Add(l_appLoginType);
      }
    }
    // Reaching here counts as success even when no URLs or login types were found.
    return true;
  }
  //! MEMBER METHOD ---------------------------------------------------
}
