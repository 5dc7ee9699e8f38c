

/// <summary>
/// Base for player formula variables. The static readVariable dispatches on the type enum to the
/// matching subclass reader, checking NUM, VALUE, RND, PROPERTY, VAR_V and CARD in turn and passing
/// the info text through unchanged. Any other type, including NONE, gives null.
/// </summary>
public abstract class _AWCGBasicPlayerVariableObj
{
    /// <summary>
    /// Each subclass returns a fixed constant here. The dispatcher below relies on this pairing of
    /// type and class.
    /// </summary>
    public abstract EWCGPlayerVariableType variableType { get; }

    protected _AWCGBasicPlayerVariableObj()
    {

    }

    public static _AWCGBasicPlayerVariableObj readVariable(EWCGPlayerVariableType _variableType, string _infoStr)
    {
        if (_variableType == EWCGPlayerVariableType.NUM)
        {
            return WCGPlayerVariableNum.readVariable(_infoStr);
        }

        if (_variableType == EWCGPlayerVariableType.VALUE)
        {
            return WCGPlayerVariablePlayerValue.readVariable(_infoStr);
        }

        if (_variableType == EWCGPlayerVariableType.RND)
        {
            return WCGPlayerVariableRnd.readVariable(_infoStr);
        }

        if (_variableType == EWCGPlayerVariableType.PROPERTY)
        {
            return WCGPlayerVariablePlayerPro.readVariable(_infoStr);
        }

        if (_variableType == EWCGPlayerVariableType.VAR_V)
        {
            return WCGPlayerVariableVarValue.readVariable(_infoStr);
        }

        if (_variableType == EWCGPlayerVariableType.CARD)
        {
            return WCGPlayerVariableCard.readVariable(_infoStr);
        }

        // Unlisted types give null, as does a subclass reader that rejects its text. Some readers
        // throw instead, such as the NUM and RND readers on bad numbers.
        return null;
    }
}
