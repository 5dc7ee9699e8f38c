using LitJson;

/// <summary>
/// 是否请求有SDK计费点信息
/// </summary>
public class WCGGC2SDK_003_004_ReqIsHaveSDKShowPrice
{
}
