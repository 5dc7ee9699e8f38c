/// <summary>
/// The order-id support reply; the handler treats only 1 as true.
/// </summary>
public class WCGSDKReturn_IsGetGameOrderId {
    public int IsGetGameOrderId = 0;
}
