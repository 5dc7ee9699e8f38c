/// <summary>
/// 游戏请求SDK内购
/// </summary>
public class WCGGC2SDK_003_002_ReqBuyGoods {

}
