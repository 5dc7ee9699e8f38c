/// <summary>
/// 游戏登录成功API
/// </summary>
public class WCGGC2SDK_004_001_ReqADLoginSuccess {
    
}
