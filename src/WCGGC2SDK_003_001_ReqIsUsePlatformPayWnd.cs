/// <summary>
/// 游戏请求SDK是否使用平台充值界面
/// </summary>
public class WCGGC2SDK_003_001_ReqIsUsePlatformPayWnd {

    /// <summary>
    /// The real-currency amount is kept as a float, while the game-currency amount and the game
    /// goods id are ints.
    /// </summary>
    private float _m_fMoney;

    private int _m_iGameMoney;

    private int _m_iGameGoodsId;

    private string _m_sAppGoodsId;

    public float money { get { return _m_fMoney; } }

    /// <summary>
    /// 游戏币数量
    /// </summary>
    public int gameMoney { get { return _m_iGameMoney; } }

    /// <summary>
    /// 游戏内部的商品id
    /// </summary>
    public int gameGoodsId { get { return _m_iGameGoodsId; } }

    public string appGoodsId { get { return _m_sAppGoodsId; } }

    /// <summary>
    /// Copies the four arguments unchanged; nothing checks the amounts for zero or negative values,
    /// or the app goods id for null.
    /// </summary>
    public static WCGGC2SDK_003_001_ReqIsUsePlatformPayWnd makeData(float _money, int _gameMoney, int _gameGoodsId,
        string _appGoodsId) {
        return new WCGGC2SDK_003_001_ReqIsUsePlatformPayWnd {
            _m_fMoney = _money,
            _m_iGameMoney = _gameMoney,
            _m_iGameGoodsId = _gameGoodsId,
            _m_sAppGoodsId = _appGoodsId
        };
    }
}
