/*
 * A shop slot wraps one goods window and adds a lock. Show, hide, reset and discard are passed on
 * to the inner goods window, and setGoodsInfo records the goods sid before filling it. The inner
 * goods click comes back through this slot, which drops it while the slot is locked and otherwise
 * passes it to the owner's callback.
 */
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIWndShopGoodsItem : GarvaFen._ATALBasicUISubWnd<WCGGGUIMonoShopGoodsItem>
{
    private WCGGGUIWndShopGoods _m_wGoods;

    /// <summary>
    /// Sid of the goods last passed to setGoodsInfo.
    /// </summary>
    private long _m_lSId;

    /// <summary>
    /// Unlocked until refreshGoodsUnlock says otherwise.
    /// </summary>
    private bool _m_bUnlock = true;

    private System.Action<WCGShopGoodsInfo> _m_dClickGoodsDelegate;

    //------------------------------------------
    public WCGGGUIWndShopGoodsItem(WCGGGUIMonoShopGoodsItem _wnd, System.Action<WCGShopGoodsInfo> _ClickGoodsDelegate) : base(_wnd)
    {
        _m_dClickGoodsDelegate = _ClickGoodsDelegate;
    }
    
    //------------------------------------------
    public long sid { get { return _m_lSId; } }

    //------------------------------------------
    protected override void _onDiscard()
    {
        if (null != _m_wGoods)
        {
            _m_wGoods.discard();
        }
        _m_wGoods = null;

        _m_dClickGoodsDelegate = null;
    }
    
    //------------------------------------------
    protected override void _onHideWnd()
    {
        if (null != _m_wGoods)
        {
            _m_wGoods.hideWnd();
        }
    }
    
    //------------------------------------------
    protected override void _onReset()
    {
        if (null != _m_wGoods)
        {
            _m_wGoods.resetWnd();
        }
    }
    
    //------------------------------------------
    protected override void _onShowWnd()
    {
        if (null != _m_wGoods)
        {
            _m_wGoods.showWnd();
        }
    }
    
    //------------------------------------------
    protected override void _onWndInitDone()
    {
        if (null == wnd)
            return;
        
        // The inner goods click is routed through _onClickGoods so the lock can block it.
        _m_wGoods = new WCGGGUIWndShopGoods(wnd.goods, _onClickGoods);
    }
    
    //------------------------------------------
    private void _onClickGoods(WCGShopGoodsInfo _goodsInfo)
    {
        if (!_m_bUnlock)
            return;
        if (null != _m_dClickGoodsDelegate)
        {
            _m_dClickGoodsDelegate(_goodsInfo);
        }
    }
    
    //------------------------------------------
    public void setGoodsInfo(WCGShopGoodsInfo _goodsInfo)
    {
        if (null == wnd || null==_m_wGoods || null==_goodsInfo)
            return;

        // Recorded before the goods window checks its refs, so the sid changes even when that
        // window keeps its old contents.
        _m_lSId = _goodsInfo.sId;

        _m_wGoods.refreshGoodsInfo(_goodsInfo);
    }

    public void refreshGoodsPrice()
    {
        if (null!=_m_wGoods)
        {
            // Recomputes only the affordability color and flag; the price itself stays.
            _m_wGoods.refreshGoodsPriceColor();
        }
    }

    /// <summary>
    /// A locked slot shows the lock with the player level that opens it, and its goods take no click.
    /// </summary>
    public void refreshGoodsUnlock(bool _isUnlock, int _unlockLevel)
    {
        // Stored before the mono check, so the click gate holds even without a mono.
        _m_bUnlock = _isUnlock;
        if (null == wnd)
            return;

        GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goLock, !_isUnlock);
        if (!_isUnlock)
        {
            // The unlock level is passed as the format argument of the translated tip.
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtUnlockLevel, string.Format(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*unlock_fuc_ui_tip"), _unlockLevel));
        }
    }
}
