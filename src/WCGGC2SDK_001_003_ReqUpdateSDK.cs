/// <summary>
/// 游戏请求更新SDK
/// </summary>
public class WCGGC2SDK_001_003_ReqUpdateSDK {

}
