/// <summary>
/// Read-only request holding one URL. makeData stores the argument unchanged and does not check
/// that it is non-null or well formed.
/// </summary>
public class WCGGC2SDK_005_001_ReqOpenUrl
{
    private string _m_sOpenUrl;
    public string openUrl
    {
        get
        {
            return this._m_sOpenUrl;
        }
    }

    public static WCGGC2SDK_005_001_ReqOpenUrl makeData(string _url)
    {
        return new WCGGC2SDK_005_001_ReqOpenUrl()
        {
            _m_sOpenUrl = _url
        };
    }
}
