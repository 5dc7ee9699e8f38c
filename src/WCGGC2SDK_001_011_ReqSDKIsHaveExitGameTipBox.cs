/// <summary>
/// Empty request type: it has no fields, and the type alone is the message.
/// </summary>
public class WCGGC2SDK_001_011_ReqSDKIsHaveExitGameTipBox
{
}
