/// <summary>
/// 游戏进行四局对战环节API
/// </summary>
public class WCGGC2SDK_004_006_ReqADFourMatch {

}
