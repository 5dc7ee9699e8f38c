


/// <summary>
/// 随机数 0 -- maxValue
/// </summary>
public class WCGPlayerVariableRnd : _AWCGBasicPlayerVariableObj
{
    private int _m_iMaxValue;

    public int maxValue { get { return _m_iMaxValue; } }

    public override EWCGPlayerVariableType variableType { get { return EWCGPlayerVariableType.RND; } }

    protected WCGPlayerVariableRnd()
    {
        _m_iMaxValue = 0;
    }

    public static WCGPlayerVariableRnd readVariable(string _str)
    {
        // The whole text becomes the upper bound through int.Parse. A malformed number throws
        // instead of being logged and returning null as the card reader does.
        return new WCGPlayerVariableRnd { _m_iMaxValue = int.Parse(_str) };
    }
}
