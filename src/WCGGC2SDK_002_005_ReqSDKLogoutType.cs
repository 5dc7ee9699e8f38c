/// <summary>
/// 游戏逻辑请求 : 002 : 005 : 游戏退出提示框
/// </summary>
public class WCGGC2SDK_002_005_ReqSDKLogoutType {

}
