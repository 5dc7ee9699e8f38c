/*
 * A sub-window shows one shop goods item: its item, price with currency icon, remaining purchases,
 * sold marker, description and chip marker. refreshGoodsInfo stores the goods, resets the quantity
 * to 1 and calls setBuyNum, which fetches the price for that quantity and refreshes the text, icon
 * and color. The price turns red when the player holds less of the price currency than the price,
 * and that result is kept for getIsEnough. A click passes the stored goods info to the owner's
 * callback.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIWndShopGoods : _ATALBasicUISubWnd<WCGGGUIMonoShopGoods>
{
    private WCGGGUIWndCommonItem _m_wItem;

    private WCGGuiWndSprite _m_wGoodsResIcon;
    /// <summary>
    /// The price label's color from the mono, restored whenever the price is affordable.
    /// </summary>
    private Color _m_cOrigColor;

    private WCGShopGoodsInfo _m_wGoodsInfo;
    private WCGShopGoodsPriceInfo _m_wGoogsPriceInfo;

    private int _m_iBuyNum = 1;
    /// <summary>
    /// Result of the last affordability check, read through getIsEnough.
    /// </summary>
    private bool _m_bEnough = true;

    private System.Action<WCGShopGoodsInfo> _m_dClickGoodsDelegate;
    
    //------------------------------------------
    public WCGGGUIWndShopGoods(WCGGGUIMonoShopGoods _wnd, System.Action<WCGShopGoodsInfo> _ClickGoodsDelegate) : base(_wnd)
    {
        _m_dClickGoodsDelegate = _ClickGoodsDelegate;
    }
    
    //------------------------------------------
    protected override void _onDiscard()
    {
        _m_dClickGoodsDelegate = null;

        if (null != _m_wItem)
        {
            _m_wItem.discard();
        }
        _m_wItem = null;

        if (null != _m_wGoodsResIcon)
        {
            _m_wGoodsResIcon.discard();
        }
        _m_wGoodsResIcon = null;
    }
    
    //------------------------------------------
    protected override void _onHideWnd()
    {
    }
    
    //------------------------------------------
    protected override void _onReset()
    {
        if (null != _m_wItem)
        {
            _m_wItem.resetWnd();
        }
        
        if (null != _m_wGoodsResIcon)
        {
            // Reset drops the icon's texture but keeps its wrapper; discard destroys it.
            _m_wGoodsResIcon.discardTexture();
        }
    }
    
    //------------------------------------------
    protected override void _onShowWnd()
    {
        if (null != _m_wItem)
        {
            _m_wItem.showWnd();
        }
    }
    
    //------------------------------------------
    protected override void _onWndInitDone()
    {
        if (null == wnd)
            return;
        
        ALUGUICommon.combineBtnClick(wnd.goodsBtn, _onClickGoods);
        ALUGUICommon.combineBtnLongPress(wnd.goodsBtn, _onLongPressGoodsButton);

        if (null != wnd.monoItem)
        {
            _m_wItem = new WCGGGUIWndCommonItem(wnd.monoItem);
        }

        _m_wGoodsResIcon = new WCGGuiWndSprite(wnd.resImage);
        if (null != wnd.priceText)
        {
            // Captured once, before any red is applied, so it stays the original color.
            _m_cOrigColor = wnd.priceText.color;
        }
    }
    
    //------------------------------------------
    private void _onClickGoods(GameObject _go)
    {
        if (null != _m_dClickGoodsDelegate)
        {
            // Passes the stored goods info, which is null until refreshGoodsInfo has accepted one.
            _m_dClickGoodsDelegate(_m_wGoodsInfo);
        }
    }
    
    //------------------------------------------
    private void _onLongPressGoodsButton()
    {
    }
    
    //------------------------------------------
    private void _refreshGoodsPrice()
    {
        if (null == wnd)
            return;

        if (null != _m_wGoogsPriceInfo)
        {
            ALUGUICommon.setLabelTxt(wnd.priceText, _m_wGoogsPriceInfo.num);
            // A price without a currency icon hides the icon.
            if (_m_wGoogsPriceInfo.resIcon == null)
            { 
                _m_wGoodsResIcon.hideWnd();
            }
            else
            {
                _m_wGoodsResIcon.setTexture(_m_wGoogsPriceInfo.resIcon);
                _m_wGoodsResIcon.showWnd();
            }
        }

        // Runs even without price info; that method then returns early.
        refreshGoodsPriceColor();
    }

    public void setBuyNum(int _num)
    {
        _m_iBuyNum = _num;
        // Needs goods info set first, since the price for the quantity comes from it.
        _m_wGoogsPriceInfo = _m_wGoodsInfo.getGoodsPriceInfo(_m_iBuyNum);
        _refreshGoodsPrice();
    }

    public WCGShopGoodsInfo getGoodsInfo()
    {
        return _m_wGoodsInfo;
    }

    public bool getIsEnough()
    {
        return _m_bEnough;
    }

    public void refreshGoodsInfo(WCGShopGoodsInfo _goodsInfo)
    {
        // Missing goods or item refs, or no mono, leave the previous contents shown.
        if (null==_goodsInfo || _goodsInfo.goodsRefObj==null || _goodsInfo.uniformRefObj == null || null == wnd)
            return;

        _m_wGoodsInfo = _goodsInfo;
        _m_iBuyNum = 1;
        _m_wGoogsPriceInfo = _m_wGoodsInfo.curGoodsPriceInfo;

        // set item
        if (null != _m_wItem)
        {
            _m_wItem.setItem(_goodsInfo.itemData, true);
        }

        setBuyNum(1);

        // Remaining = purchase limit - times bought; limit 5 and 2 bought shows 3. The sold marker
        // shows only at exactly 0.
        int _cnbuyNum = _goodsInfo.goodsRefObj.buy_num - _goodsInfo.buyTimeNum;
        ALUGUICommon.setLabelTxt(wnd.canBuyNumText, _cnbuyNum);
        ALUGUICommon.setGameObjEnable(wnd.SoldGo, _cnbuyNum==0);

        ALUGUICommon.setLabelTxt(wnd.detailsText, _goodsInfo.goodsRefObj.goods_des);

        // The chip marker shows for card chips and rune chips only.
        bool _isChip = null != _goodsInfo.uniformRefObj
            && (_goodsInfo.uniformRefObj.type == EWCGItemType.CARD_CHIP || _goodsInfo.uniformRefObj.type == EWCGItemType.RUNE_CHIP);
        ALUGUICommon.setGameObjEnable(wnd.goCardChip, _isChip);
    }

    public void refreshGoodsPriceColor()
    {
        if (null == _m_wGoogsPriceInfo)
            return;

        int _num = _m_wGoogsPriceInfo.num;
        // The price's sub id is read as the currency; NONE is treated as not affordable and shown
        // in red.
        EWCGCurrency _cyType = (EWCGCurrency)(int)_m_wGoogsPriceInfo.subId;
        if (_cyType != EWCGCurrency.NONE)
        {
            long _resnum = WCGSingleton<WCGPlayerResourceMgr>.instance.getValue(_cyType);
         
            // Example: price 100 with 80 held gives false and a red label.
            _m_bEnough  = _resnum >= _num;
            ALUGUICommon.setUIObjColor(wnd.priceText, _m_bEnough ? _m_cOrigColor : Color.red);
        }
        else
        {
            _m_bEnough = false;
            ALUGUICommon.setUIObjColor(wnd.priceText, _m_bEnough ? _m_cOrigColor : Color.red);
        }
    }
}
