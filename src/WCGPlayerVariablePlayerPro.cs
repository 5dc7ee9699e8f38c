/// <summary>
/// A property of the player (experience or coin bonus).
/// </summary>
public class WCGPlayerVariablePlayerPro : _AWCGBasicPlayerVariableObj
{
    private EWCGPlayerPropertyType _m_ePropertyType;

    public EWCGPlayerPropertyType PropertyType { get { return _m_ePropertyType; } }

    public override EWCGPlayerVariableType variableType { get { return EWCGPlayerVariableType.PROPERTY; } }

    protected WCGPlayerVariablePlayerPro()
    {
        _m_ePropertyType = EWCGPlayerPropertyType.NONE;
    }

    /// <summary>
    /// The whole string is the property type name; an unknown name throws to the caller.
    /// </summary>
    public static WCGPlayerVariablePlayerPro readVariable(string _str)
    {
        return new WCGPlayerVariablePlayerPro { _m_ePropertyType = (EWCGPlayerPropertyType)System.Enum.Parse(typeof(EWCGPlayerPropertyType), _str, true) };
    }
}
