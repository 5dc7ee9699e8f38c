/// <summary>
/// Request with no payload; only its type matters to the SDK.
/// </summary>
public class WCGGC2SDK_003_007_ReqIsGetGameOrderId
{
}
