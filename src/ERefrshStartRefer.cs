/// <summary>
/// Four members numbered 0 to 3 by position; NOW_WEEk is 0, so it is the default.
/// </summary>
public enum ERefrshStartRefer
{
    NOW_WEEk,
    NOW_DAY,
    NOW_HOUR,
    NOW_SEC,
}
