/// <summary>
/// Request type with no fields or methods; only the type itself is sent.
/// </summary>
public class WCGGC2SDK_005_008_ReqClearAllLocalPush
{
}
