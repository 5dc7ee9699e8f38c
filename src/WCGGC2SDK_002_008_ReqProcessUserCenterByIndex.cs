/// <summary>
/// 游戏逻辑请求 : 002 : 008 : 回调渠道个人中心
/// </summary>
public class WCGGC2SDK_002_008_ReqProcessUserCenterByIndex {
    private int                         _m_iIndex;              // 索引 (从0开始)

    public int index {
        get { return _m_iIndex; }
    }

    /// <summary>
    /// It is built by WCGSDKMainId002ProtocolMgr.reqProcessUserCenterByIndex from its _index
    /// argument. Nothing here checks the range, so the value is forwarded exactly as received.
    /// </summary>
    public static WCGGC2SDK_002_008_ReqProcessUserCenterByIndex makeData(int _index) {
        return new WCGGC2SDK_002_008_ReqProcessUserCenterByIndex() {
            _m_iIndex = _index
        };
    }
}
