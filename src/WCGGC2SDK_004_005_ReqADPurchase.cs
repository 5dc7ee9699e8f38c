/// <summary>
/// 游戏内购买道具API
/// </summary>
public class WCGGC2SDK_004_005_ReqADPurchase {

}
