/// <summary>
/// 游戏首次匹配环节API
/// </summary>
public class WCGGC2SDK_004_004_ReqADFristMatch {

}
