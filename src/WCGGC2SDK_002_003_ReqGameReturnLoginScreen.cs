/// <summary>
/// 游戏逻辑请求 : 002 : 003 : 游戏通知sdk回到登陆界面
/// </summary>
public class WCGGC2SDK_002_003_ReqGameReturnLoginScreen {

}
