/// <summary>
/// 游戏请求SDK打开网页
/// </summary>
public class WCGGGC2SDK_005_001_ReqOpenUrl {

    private string _m_sOpenUrl;

    public string openUrl { get { return _m_sOpenUrl; } }


    /// <summary>
    /// Wraps the given URL as-is; null or empty input is not checked here.
    /// </summary>
    public static WCGGGC2SDK_005_001_ReqOpenUrl makeData(string _url)
    {
        return new WCGGGC2SDK_005_001_ReqOpenUrl {
            _m_sOpenUrl = _url
        };
    }
}
