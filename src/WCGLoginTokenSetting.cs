/*
 * Persists the login UID and token returned by the platform server as one setting string, using
 * the path passed to the base setting class. _makeSettingStr joins them as UID, "&LoginToken&",
 * token, and _initSettingStr splits that string back into the two fields. SaveLoginToken and
 * ClearSettinInfo set the fields and then call saveSetting. The getters turn null into an empty
 * string.
 */
using System;
using System.Text;

/// <summary>
/// 登录Token设置类
/// </summary>
public class WCGLoginTokenSetting : GarvaFen._AALBasicSettingInfo
{
    public WCGLoginTokenSetting()
        : base(_m_sPath)
    {
        ;
    }

    private static string _m_sPath = "loginTokenSetting";
    /// <summary>
    /// Static initializers run in textual order, so _m_sPath is set before this constructor call
    /// passes it to the base; declared after it, the base would receive null.
    /// </summary>
    private static WCGLoginTokenSetting _g_instance = new WCGLoginTokenSetting();

    public static WCGLoginTokenSetting instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGLoginTokenSetting();
            }

            return _g_instance;
        }
    }

    #region 当前设置信息

    /// <summary>
    /// 登录后的Token串,由平台服务器返回
    /// </summary>
    private string _m_sLoginToken;

    /// <summary>
    /// 登录后的UID串,由平台服务器返回
    /// </summary>
    private string _m_sLoginUID;
    #endregion

    #region 重载

    /// <summary>
    /// 初始化配置串
    /// </summary>
    /// <param name="_infoStr"></param>
    protected override void _initSettingStr(string _infoStr)
    {
        // An empty string leaves the fields untouched, which are still null on a fresh instance.
        if (String.IsNullOrEmpty(_infoStr))
        {
            // 需要初始化为默认值
            return;
        }

        // 先通过分组切分出各个部分
        string[] tBodyStrList = System.Text.RegularExpressions.Regex.Split(
            _infoStr, "&LoginToken&"
        );

        // 判断数据是否正确
        if (tBodyStrList.Length != 2)
        {
            // The split must give exactly two parts. "u1&LoginToken&t9" gives "u1" and "t9", but a
            // string with no separator or with two of them is ignored.
            return;
        }

        _m_sLoginUID = tBodyStrList[0];
        _m_sLoginToken = tBodyStrList[1];
    }

    /// <summary>
    /// 创造默认配置串
    /// </summary>
    /// <returns></returns>
    protected override string _makeSettingStr()
    {
        // Both values are needed; otherwise an empty string is saved, which _initSettingStr skips
        // on the next load.
        if (string.IsNullOrEmpty(_m_sLoginToken) || string.IsNullOrEmpty(_m_sLoginUID))
        {
            return string.Empty;
        }

        StringBuilder tStr = new StringBuilder();

        tStr.Append(_m_sLoginUID);
        tStr.Append("&LoginToken&");
        tStr.Append(_m_sLoginToken);

        return tStr.ToString();
    }
    #endregion

    /// <summary>
    /// 清除存盘的本地设置数据
    /// </summary>
    public void ClearSettinInfo()
    {
        _m_sLoginToken = string.Empty;
        _m_sLoginUID = string.Empty;
        saveSetting();
    }

    /// <summary>
    /// 保存本次返回的Token和UID
    /// </summary>
    public void SaveLoginToken(string _loginUID, string _loginToken)
    {
        _m_sLoginUID = _loginUID;
        _m_sLoginToken = _loginToken;

        // If either value is null, both are cleared; empty strings are kept as given.
        if (_loginToken == null || _loginUID == null)
        {
            _m_sLoginUID = string.Empty;
            _m_sLoginToken = string.Empty;
        }

        saveSetting();
    }

    /// <summary>
    /// 获取本次的UID
    /// </summary>
    /// <returns></returns>
    public string GetLoginUID()
    {
        if (null == _m_sLoginUID)
        {
            return string.Empty;
        }

        return _m_sLoginUID;
    }

    /// <summary>
    /// 获取本次保存的Token
    /// </summary>
    /// <returns></returns>
    public string GetLoginToken()
    {
        if (null == _m_sLoginToken)
        {
            return string.Empty;
        }

        return _m_sLoginToken;
    }
}
