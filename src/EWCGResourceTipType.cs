/// <summary>
/// Resource tip styles NORMAL 0, ADD 1, REDUCE 2.
/// </summary>
public enum EWCGResourceTipType
{
    NORMAL,
    ADD,
    REDUCE
}
