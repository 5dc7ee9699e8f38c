/*
 * Shows one currency amount as a price label and a currency icon, with WCGBagPriceData as the
 * id-and-amount pair that feeds it. After init-done creates the icon wrapper, init stores the
 * currency id, writes the amount and looks up the icon in the uniform reference map. The stored id
 * lets the owning price list find this slot later, and setPrice then changes only the number.
 */
using UnityEngine;
using UnityEngine.UI;

public class WCGBagPriceData
{
    private long _m_lUniformId;
    private long _m_lPrice;

    public WCGBagPriceData() { }

    public long uniformId { get { return this._m_lUniformId; } }
    public long price { get { return this._m_lPrice; } }
    /// <summary>
    /// The pair is mutable so that the price list can reuse the same objects across items instead
    /// of allocating new ones.
    /// </summary>
    public void setData(long _uniformId, long _price)
    {
        this._m_lUniformId = _uniformId;
        this._m_lPrice = _price;
    }

}

public class WCGGGUIWndBagPriceItem : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoBagPriceItem>
{
    /// <summary>
    /// Stays 0 until init runs, so a lookup by id will not match an uninitialised slot unless the
    /// id is 0.
    /// </summary>
    private long _m_lUniformId = 0;
    private WCGGuiWndSprite _m_wCurrencyIcon;


    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="_wnd"></param>
    public WCGGGUIWndBagPriceItem(WCGGGUIMonoBagPriceItem _wnd) : base(_wnd) { }

    /// <summary>
    /// 析构
    /// </summary>
    protected override void _onDiscard()
    {
        // The wrapper is cleared after discard so that show or hide calls made later skip it.
        if (this._m_wCurrencyIcon != null) {
            this._m_wCurrencyIcon.discard();
            this._m_wCurrencyIcon = null;
        };
    }

    /// <summary>
    /// 隐藏窗口
    /// </summary>
    protected override void _onHideWnd()
    {
        if (null != this._m_wCurrencyIcon) { this._m_wCurrencyIcon.hideWnd(); }
    }

    /// <summary>
    /// 重置窗口状态
    /// </summary>
    protected override void _onReset()
    {

    }

    /// <summary>
    /// 显示窗口
    /// </summary>
    protected override void _onShowWnd()
    {
        if (null != this._m_wCurrencyIcon) { this._m_wCurrencyIcon.showWnd(); }
    }

    /// <summary>
    /// 初始化完成
    /// </summary>
    protected override void _onWndInitDone()
    {
        // 初始化表现层
        if (null != this.wnd.currencyIcon) { this._m_wCurrencyIcon = new WCGGuiWndSprite(this.wnd.currencyIcon); }
    }


    /// <summary>
    /// 初始化窗口
    /// </summary>
    /// <param name="_priceData">价格数据（通用道具id与价格）</param>
    public void init(WCGBagPriceData _priceData)
    {
        // The id is stored first so that getUniformId matches the currency this slot now shows.
        this._m_lUniformId = _priceData.uniformId;

        // 设置价格文字
        GarvaFen.ALUGUICommon.setLabelTxt(this.wnd.price, _priceData.price);

        // 设置货币图标
        if (null != this._m_wCurrencyIcon)
        {
            // The icon is resolved through the shared uniform reference map by currency id, only
            // when the prefab has an icon.
            WCGSOUniformRefObj _ref = WCGSingleton<WCGRefCoreMgr>.instance.uniformMap.getRef(this._m_lUniformId);
            this._m_wCurrencyIcon.setTexture(_ref.icon);
        }
    }

    /// <summary>
    /// 获得自己的关联物品配置表 - 通用道具id
    /// </summary>
    public long getUniformId() { return this._m_lUniformId; }

    /// <summary>
    /// 给外部提供一个改价格接口
    /// </summary>
    public void setPrice(long _price) { GarvaFen.ALUGUICommon.setLabelTxt(this.wnd.price, _price); }
}
