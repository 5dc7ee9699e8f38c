/// <summary>
/// 游戏逻辑请求 : 002 : 007 : 渠道个人操作按钮请求
/// </summary>
public class WCGGC2SDK_002_007_ReqUserCenterMsgByIndex {
    private int                         _m_iIndex;              // 索引 (从0开始)
    public int index {
        get { return _m_iIndex; }
    }

    /// <summary>
    /// makeData stores _index with no range check; the index counts from 0, but negative or
    /// too-large values are passed through as given.
    /// </summary>
    public static WCGGC2SDK_002_007_ReqUserCenterMsgByIndex makeData(int _index) {
        return new WCGGC2SDK_002_007_ReqUserCenterMsgByIndex() {
            _m_iIndex = _index
        };
    }
}
