/// <summary>
/// 游戏新手指引环节API
/// </summary>
public class WCGGC2SDK_004_003_ReqADGuideFinish {

}
