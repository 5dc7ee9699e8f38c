/*
 * Parses a variable-type name, ignoring case, into a VAR_V player variable. Any parse failure,
 * such as an unknown name, an empty string or null, is logged with the input and returns null, so
 * callers must check the result.
 */
using UnityEngine;

/// <summary>
/// A per-call variable, read from WCGPlayerVariableVarInfo by its type.
/// </summary>
public class WCGPlayerVariableVarValue : _AWCGBasicPlayerVariableObj
{
    private EWCGPlayerVariableVarType _m_eType;

    public EWCGPlayerVariableVarType vType { get { return _m_eType; } }

    public override EWCGPlayerVariableType variableType { get { return EWCGPlayerVariableType.VAR_V; } }

    protected WCGPlayerVariableVarValue()
    {
        _m_eType = EWCGPlayerVariableVarType.NONE;
    }

    public static WCGPlayerVariableVarValue readVariable(string _str)
    {
        try
        {
            // A numeric string also parses, even to an undefined enum value.
            return new WCGPlayerVariableVarValue { _m_eType = (EWCGPlayerVariableVarType)System.Enum.Parse(typeof(EWCGPlayerVariableVarType), _str, true) };
        }
        catch (System.Exception)
        {
            Debug.LogError("玩家公式配置错误 - VAR_V example: enum:varType Error Str: " + _str);
            return null;
        }
    }
}
