/// <summary>
/// 游戏逻辑请求 : 002 : 009 : 退出游戏
/// </summary>
public class WCGGC2SDK_002_009_ReqExitGame {

}
