/// <summary>
/// 游戏请求初始化SDK
/// </summary>
public class WCGGC2SDK_001_002_ReqInitSDK {

}
