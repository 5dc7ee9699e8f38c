/// <summary>
/// A value of the player (level, gems, grade...), read through WCGPlayerInfo.getValue.
/// </summary>
public class WCGPlayerVariablePlayerValue : _AWCGBasicPlayerVariableObj
{
    private EWCGPlayerValueType _m_eValueType;

    public EWCGPlayerValueType ValueType { get { return _m_eValueType; } }

    public override EWCGPlayerVariableType variableType { get { return EWCGPlayerVariableType.VALUE; } }

    protected WCGPlayerVariablePlayerValue()
    {
        _m_eValueType = EWCGPlayerValueType.NONE;
    }

    /// <summary>
    /// The whole string is the value type name; an unknown name throws to the caller.
    /// </summary>
    public static WCGPlayerVariablePlayerValue readVariable(string _str)
    {
        return new WCGPlayerVariablePlayerValue { _m_eValueType = (EWCGPlayerValueType)System.Enum.Parse(typeof(EWCGPlayerValueType), _str, true) };
    }
}
