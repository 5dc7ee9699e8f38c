/// <summary>
/// CANCEL is the default 0.
/// </summary>
public enum EWCGCusstomGameExchangeClose
{
    CANCEL,        // 取消
    AGREE,        // 同意
    REJECT,        // 拒绝
    TIMEOUT,       // 超时
}
