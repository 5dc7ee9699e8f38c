/// <summary>
/// Two directions of an audio change; ADD is 0 and is the default.
/// </summary>
public enum EWCGAudioChgType
{
    ADD,
    REDUCE,
}
