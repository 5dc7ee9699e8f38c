/// <summary>
/// Read-only request holding one tag string, which makeData assigns exactly as given.
/// </summary>
public class WCGGC2SDK_007_007_ReqDeleteTag
{
    private string _m_sTag;
    public string tag
    {
        get
        {
            return this._m_sTag;
        }
    }

    public static WCGGC2SDK_007_007_ReqDeleteTag makeData(string _tag)
    {
        return new WCGGC2SDK_007_007_ReqDeleteTag()
        {
            _m_sTag = _tag
        };
    }
}
