/// <summary>
/// Read-only request that carries one tag string, copied unchanged by makeData.
/// </summary>
public class WCGGC2SDK_007_008_ReqClearAllTag
{
    private string _m_sTag;
    public string tag
    {
        get
        {
            return this._m_sTag;
        }
    }

    public static WCGGC2SDK_007_008_ReqClearAllTag makeData(string _tag)
    {
        return new WCGGC2SDK_007_008_ReqClearAllTag()
        {
            _m_sTag = _tag
        };
    }
}
