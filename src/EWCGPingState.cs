/// <summary>
/// Ping quality levels, where Hight is 0, Mid 1 and Low 2.
/// </summary>
public enum EWCGPingState
{
    Hight,
    Mid,
    Low,
    /// <summary>
    /// High is an alias of Hight, so both equal 0 and compare equal; Enum.ToString on 0 may return
    /// either name.
    /// </summary>
    High = Hight,
}
