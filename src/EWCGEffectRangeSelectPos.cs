/// <summary>
/// Range select positions: NONE 0, INS 1, INS_POS 2, TAR 3 and TAR_POS 4.
/// </summary>
public enum EWCGEffectRangeSelectPos
{
    NONE,
    INS,
    INS_POS,
    TAR,
    TAR_POS,
}
