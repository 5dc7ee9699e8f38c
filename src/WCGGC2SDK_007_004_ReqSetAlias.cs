/// <summary>
/// Read-only request holding one alias string, copied unchanged by makeData with no null or empty
/// check.
/// </summary>
public class WCGGC2SDK_007_004_ReqSetAlias
{
    private string _m_sAlias;
    public string alias
    {
        get
        {
            return this._m_sAlias;
        }
    }

    public static WCGGC2SDK_007_004_ReqSetAlias makeData(string _alias)
    {
        return new WCGGC2SDK_007_004_ReqSetAlias()
        {
            _m_sAlias = _alias
        };
    }
}
