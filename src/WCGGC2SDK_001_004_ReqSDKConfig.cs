/// <summary>
/// 游戏请求SDK配置
/// </summary>
public class WCGGC2SDK_001_004_ReqSDKConfig {

}
