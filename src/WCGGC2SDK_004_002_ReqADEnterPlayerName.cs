/// <summary>
/// 游戏内互动环节API
/// </summary>
public class WCGGC2SDK_004_002_ReqADEnterPlayerName {

}
