/// <summary>
/// Login
/// </summary>
public class WCGGC2SDK_001_005_ReqDownloadPHPUrlForLogin {

    /// <summary>
    /// Set only by makeData, so after construction this holds whatever login-config URL the caller
    /// passed, with no check for null or empty.
    /// </summary>
    private string _m_sPHPUrlForLogin;

    private string _m_sClientVersion;

    /// <summary>
    /// Never taken from a caller: makeData always writes the fixed value "android" here.
    /// </summary>
    private string _m_sPlatformType;

    public string phpUrlForLogin { get { return _m_sPHPUrlForLogin; } }

    public string clientVersion { get { return _m_sClientVersion; } }

    public string platformType { get { return _m_sPlatformType; } }

    /// <summary>
    /// Builds the request from the two given strings and stamps the fixed platform type; the result
    /// is read-only afterwards.
    /// </summary>
    public static WCGGC2SDK_001_005_ReqDownloadPHPUrlForLogin makeData(string _phpUrlForLogin, string _clientVersion)
    {
        return new WCGGC2SDK_001_005_ReqDownloadPHPUrlForLogin {
            _m_sPHPUrlForLogin = _phpUrlForLogin,
            _m_sClientVersion = _clientVersion,
            _m_sPlatformType = "android"
        };
    }
}
