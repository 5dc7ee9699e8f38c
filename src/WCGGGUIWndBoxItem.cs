/*
 * Wraps one box entry in the shop. setGoodsInfo stores the goods and, only when they carry
 * draw-card data, shows the price through a cost sub-window and caches whether the player can pay.
 * refreshGoodsPrice recalculates that flag and the text colour without rewriting the price. The
 * draw button reads the cached flag rather than checking again. It sends a purchase of quantity 1
 * only when the goods are unsold and the flag says the player can pay. The select button raises
 * onClickSelectItem with this wrapper.
 */
using System;
using UnityEngine;
using GarvaFen;

/**
 * @brief 宝箱物品界面
 */
public class WCGGGUIWndBoxItem : _ATALBasicUISubWnd<WCGGGUIMonoBoxItem>
{
    private WCGShopGoodsInfo _m_sgiGoodsInfo;
    private WCGGGUIWndCommonPlayerResItem _m_wBoxCost;

    /// <summary>
    /// Set by _showGoodsCost or refreshGoodsPrice, and only when the cost widget exists. Until one
    /// of them runs, it stays false, so the draw button reports that there is not enough money.
    /// </summary>
    private bool _m_bIsEnough;

    /// <summary>
    /// Raised by the select button with this wrapper; it is null-checked, so leaving it unset is
    /// allowed.
    /// </summary>
    public Action<WCGGGUIWndBoxItem> onClickSelectItem;
    //  构 造 & 解 构 => start ---------------
    public WCGGGUIWndBoxItem(WCGGGUIMonoBoxItem _wnd) : base(_wnd) { }

    public WCGShopGoodsInfo goodsInfo { get { return _m_sgiGoodsInfo; } }

    //  implement ---------------
    protected override void _onDiscard()
    {
        if (null != _m_wBoxCost) { _m_wBoxCost.discard(); }
        _m_wBoxCost = null;
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
        // Reset is passed down to the cost widget; the cached goods and the flag stay as they
        // were.
        if (null != _m_wBoxCost) { _m_wBoxCost.resetWnd(); }
    }

    protected override void _onShowWnd()
    {
    }

    //  构 造 & 解 构 => start ---------------
    
    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        //  执 行 ---

        ALUGUICommon.combineBtnClick(wnd.btnDetail, _onClickDetailButton);
        ALUGUICommon.combineBtnClick(wnd.btnSelect, _onClickSelectButton);
        ALUGUICommon.combineBtnClick(wnd.btnDraw, _onClickDrawCardButton);

        if (null != wnd.monoCostItem)
        {
            // The cost widget exists only if the prefab has a cost item; without it, no price is
            // shown and the flag is never computed.
            _m_wBoxCost = new WCGGGUIWndCommonPlayerResItem(wnd.monoCostItem);
        }
    }
    
    public void setGoodsInfo(WCGShopGoodsInfo _goodsInfo)
    {
        if (null == wnd || _goodsInfo == null)
        {
            return;
        }
        //  执 行 ---
        _m_sgiGoodsInfo = _goodsInfo;
        // The goods are stored even when there is no draw-card data, but in that case the price is
        // not shown and the flag is not computed.
        WCGDrawCardRefObj cardInfo = _goodsInfo.drawCardRefObj;
        if (null == cardInfo)
        {
            return;
        }

        _showGoodsCost();
    }

    private void _showGoodsCost()
    {
        if (_m_sgiGoodsInfo == null)
        {
            return;
        }
        if (_m_wBoxCost != null)
        {

            // The price's subId is converted through int into the currency enum, so each subId
            // value has to match an EWCGCurrency member.
            EWCGCurrency currencyType = (EWCGCurrency)((int)_m_sgiGoodsInfo.curGoodsPriceInfo.subId);
            _m_bIsEnough = WCGSingleton<WCGPlayerResourceMgr>.instance.isResourceEnough(currencyType, _m_sgiGoodsInfo.curGoodsPriceInfo.num, true);
            //  执 行 ---
            _m_wBoxCost.setItem(currencyType, _m_sgiGoodsInfo.curGoodsPriceInfo.num);
            _m_wBoxCost.refreshTextColor(_m_bIsEnough);
        }
    }

    /**
     * @brief 単次更新当前价格
     */
    public void refreshGoodsPrice()
    {
        if (_m_sgiGoodsInfo == null)
        {
            return;
        }
        if (_m_wBoxCost != null)
        {
            // Unlike _showGoodsCost, this does not call setItem; it assumes the currency and
            // amount shown are still correct and updates only the colour and the flag.
            EWCGCurrency currencyType = (EWCGCurrency)((int)_m_sgiGoodsInfo.curGoodsPriceInfo.subId);
            _m_bIsEnough = WCGSingleton<WCGPlayerResourceMgr>.instance.isResourceEnough(currencyType, _m_sgiGoodsInfo.curGoodsPriceInfo.num, true);

            _m_wBoxCost.refreshTextColor(_m_bIsEnough);
        }
    }

    /**
     * 获取当前宝箱的类型
     */
    public EWCGBoxType getBoxType()
    {
        if (null == wnd)
        {
            // Returns NONE when the window mono is missing; otherwise it returns the box type set
            // on the prefab.
            return EWCGBoxType.NONE;
        }
        return wnd.boxType;
    }
    //  input event 处理 ---
    private void _onClickDetailButton(GameObject _go)
    {
    }

    private void _onClickSelectButton(GameObject _go)
    {
        if (null != onClickSelectItem)
        {
            onClickSelectItem(this);
        }
    }

    /**
     * @brief 抽卡默认单次
     */
    private void _onClickDrawCardButton(GameObject _go)
    {
        if(_m_sgiGoodsInfo == null)
        {
            return;
        }

        // The sold check runs before the funds check, so goods that are sold show the sold message
        // even when the player could not afford them.
        if (_m_sgiGoodsInfo.isSold)
        {
            WCGPMesMgr.instance.showOneBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*shopgoodsissold"), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*ok"));
            return;
        }
        

        if (!_m_bIsEnough)
        {
            WCGPMesMgr.instance.showOneBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*moneyisnotenough"), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*ok"));
            return;
        }

        // The draw always buys a quantity of 1, using the stored shop type and goods id.
        WCGSingleton<WCGShopProtocolMgr>.instance.sendBuyGoods(_m_sgiGoodsInfo.shopType, _m_sgiGoodsInfo.sId, 1);
    }
}
