/// <summary>
/// Empty request type: it has no fields, and the type alone is the message.
/// </summary>
public class WCGGC2SDK_007_001_ReqInitPushSDK
{
}
