/*
 * Wraps one SDK goods id for the price query. makeData returns null for a null or empty id, and
 * otherwise an instance holding that id.
 */
using LitJson;

/// <summary>
/// 请求SDK支付信息
/// </summary>
public class WCGGC2SDK_003_005_ReqSDKShowPrice
{
    string m_sSDKGoodsId;

    public string sdkGoodsId
    {
        get
        {
            return this.m_sSDKGoodsId;
        }
    }

    public static WCGGC2SDK_003_005_ReqSDKShowPrice makeData(string _sdkGoodsId)
    {
        if (string.IsNullOrEmpty(_sdkGoodsId))
        {
            return null;
        }
        return new WCGGC2SDK_003_005_ReqSDKShowPrice
        {
            m_sSDKGoodsId = _sdkGoodsId,
        };
    }
}
