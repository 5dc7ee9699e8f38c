/// <summary>
/// Game client kinds, NONE 0 through CHEAT 4.
/// </summary>
public enum EWCGLSGameClientType
{
    NONE,
    USER,
    USER_CHECK_CODE,
    VISITORS,
    CHEAT
}
