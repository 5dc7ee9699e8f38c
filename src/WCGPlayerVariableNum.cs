

/// <summary>
/// 纯int
/// </summary>
public class WCGPlayerVariableNum : _AWCGBasicPlayerVariableObj
{
    private int _m_value;

    public int Value { get { return _m_value; } }

    public override EWCGPlayerVariableType variableType { get { return EWCGPlayerVariableType.NUM; } }

    protected WCGPlayerVariableNum()
    {
        _m_value = 0;
    }

    public static WCGPlayerVariableNum readVariable(string _str)
    {
        // int.Parse is not guarded here, so non-numeric or null text throws to the caller instead
        // of giving null.
        return new WCGPlayerVariableNum { _m_value = int.Parse(_str) };
    }
}
