/*
 * One goods cell of the summon shop, showing the goods name, a box sub-prefab chosen by quality, a
 * state tag and a price with a can-afford flag. setGoodsInfo stores the goods and drives the rest.
 * The box is reused, or discarded and reloaded when its quality differs. The tag is reused or
 * swapped the same way by goods state, and the price is recomputed for a quantity of one. A click
 * passes the stored goods to the delegate the grid supplied at construction, and discard releases
 * that delegate and all three owned sub-windows.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

//------------------------------------------------------------------------
// 文件作用：
//      怪兽商店物品信息界面
//------------------------------------------------------------------------
public class WCGGGUIWndSummonShopGoodsItem : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoSummonShopGoodsItem>
{
    #region 成员变量

    /// <summary>
    /// Supplied by the owning grid and called with the stored goods when the cell's button is
    /// clicked.
    /// </summary>
    private Action<WCGShopGoodsInfo> _m_dClickGoodsDelegate;

    // 续存的组件
    private WCGGGUIBoxSubPrefab _m_dBoxItem;
    private WCGGGUIGoodsStateSubPrefab _m_wGoodsStateSubPrefab;
    private WCGGGUIWndCommonPlayerResItem _m_wResPriceWnd;

    //续存的数据
    private WCGShopGoodsInfo _m_sgiGoodsInfo;
    /// <summary>
    /// The price for the current buy quantity, taken from the goods' getGoodsPriceInfo; it stays
    /// null until setBuyNum runs.
    /// </summary>
    private WCGShopGoodsPriceInfo _m_wGoodsPriceInfo;

    //是否买得起
    private bool _m_bIsEnough = false;

    #endregion

    #region 构造和析构

    public WCGGGUIWndSummonShopGoodsItem(WCGGGUIMonoSummonShopGoodsItem _wnd, Action<WCGShopGoodsInfo> _ClickGoodsDelegate)
        : base(_wnd)
    {
        _m_dClickGoodsDelegate = _ClickGoodsDelegate;
    }

    #endregion

    #region 共有属性
    /// <summary>
    /// sid
    /// </summary>
    public long sId
    {
        get
        {
            // Zero stands for "no goods set", so a lookup by sId 0 can match an empty cell.
            return _m_sgiGoodsInfo == null ? 0 : _m_sgiGoodsInfo.sId;
        }
    }

    /// <summary>
    /// 是否买得起
    /// </summary>
    public bool isEnough
    {
        get
        {
            return _m_bIsEnough;
        }
    }

    #endregion

    #region 共有方法

    #endregion

    #region 私有方法

    protected override void _onDiscard()
    {
        _m_dClickGoodsDelegate = null;

        if (_m_dBoxItem != null)
        {
            _m_dBoxItem.discard();
        }
        _m_dBoxItem = null;

        if (_m_wGoodsStateSubPrefab != null)
        {
            _m_wGoodsStateSubPrefab.discard();
        }
        _m_wGoodsStateSubPrefab = null;

        if (_m_wResPriceWnd != null)
        {
            _m_wResPriceWnd.discard();
        }
        _m_wResPriceWnd = null;
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
        if (_m_wResPriceWnd != null)
        {
            _m_wResPriceWnd.resetWnd();
        }
    }

    protected override void _onShowWnd()
    {
        if (_m_wResPriceWnd != null)
        {
            _m_wResPriceWnd.showWnd();
        }
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        if (wnd.monoResPrice != null)
        {
            // Only built when the mono has a price widget; each price step checks for it.
            _m_wResPriceWnd = new WCGGGUIWndCommonPlayerResItem(wnd.monoResPrice);
        }

        ALUGUICommon.combineBtnClick(wnd.goodsBtn, _onClickGoods);
    }

    private void _onClickGoods(GameObject _go)
    {
        if (_m_sgiGoodsInfo == null)
        {
            return;
        }

        if (_m_dClickGoodsDelegate != null)
        {
            _m_dClickGoodsDelegate(_m_sgiGoodsInfo);
        }
    }

    #endregion

    #region 功能函数

    #region 设置显示

    public void setGoodsInfo(WCGShopGoodsInfo _goodsInfo)
    {
        // Goods without a reference object are ignored entirely, and the cell keeps showing its
        // previous goods.
        if (_goodsInfo == null || _goodsInfo.goodsRefObj == null)
        {
            return;
        }

        _m_sgiGoodsInfo = _goodsInfo;

        ALUGUICommon.setLabelTxt(wnd.txtGoodsName, WCGSingleton<WCGTextTranslate>.instance.getLanguage(_goodsInfo.goodsRefObj.name));

        _showBoxItem(_m_sgiGoodsInfo);

        // 显示标签
        _showGoodsStateSubPrefab(_goodsInfo.goodsRefObj.goods_state);

        setBuyNum(1);
    }

    /// <summary>
    /// 显示宝箱
    /// </summary>
    /// <param name="_goodsInfo"></param>
    private void _showBoxItem(WCGShopGoodsInfo _goodsInfo)
    {
        if (_goodsInfo == null)
        {
            return;
        }

        // There are three cases: with no box yet, one is loaded; a box of a different quality is
        // discarded and replaced; a box of the same quality is shown again and gets the new fixed
        // item count without reloading.
        if (_m_dBoxItem == null)
        {
            _loadBoxItem(_goodsInfo);
        }
        else if (_m_dBoxItem.quality != _goodsInfo.qualityRefObj.quality)
        {
            _m_dBoxItem.discard();
            _loadBoxItem(_goodsInfo);
        }
        else
        {
            _m_dBoxItem.showWnd();
            _m_dBoxItem.setBoxItem(new ItemData(_goodsInfo.drawCardFixedItemRefObj, _goodsInfo.drawCardFixedItemNum));
        }
    }

    /// <summary>
    /// 加载宝箱
    /// </summary>
    /// <param name="_goodsInfo"></param>
    private void _loadBoxItem(WCGShopGoodsInfo _goodsInfo)
    {
        if (_goodsInfo == null || _goodsInfo.uniformRefObj == null)
        {
            return;
        }

        // The box asset is picked from the quality table by the goods' uniform quality, and the
        // new sub-prefab records that row's quality for the comparison in _showBoxItem.
        WCGActorQualityRefObj _refObj = WCGSingleton<WCGRefCoreMgr>.instance.actorQualityMap.getRef((int)_goodsInfo.uniformRefObj.quality);
        if (_refObj == null || _refObj.box_asset_path_info == null)
        {
            return;
        }

        _m_dBoxItem = new WCGGGUIBoxSubPrefab(_refObj.box_asset_path_info, wnd.parentBox, _refObj.quality);
        // Showing the box and setting its count are done in the load callback, after the prefab is
        // ready.
        _m_dBoxItem.load(() =>
        {
            _m_dBoxItem.showWnd();
            _m_dBoxItem.setBoxItem(new ItemData(_goodsInfo.drawCardFixedItemRefObj, _goodsInfo.drawCardFixedItemNum));
        });
    }

    /// <summary>
    /// 显示不同的商品状态标签
    /// </summary>
    /// <param name="_goodsState"></param>
    private void _showGoodsStateSubPrefab(EWCGGoodsStateType _goodsState)
    {
        if (_m_wGoodsStateSubPrefab == null)
        {
            _loadGoodsStateSubPrefab(_goodsState);
        }
        else if (_m_wGoodsStateSubPrefab.goodsState != _goodsState)
        {
            _m_wGoodsStateSubPrefab.discard();
            // Nulled before loading because _loadGoodsStateSubPrefab can return without creating a
            // tag, either for NONE or for a state that has no asset.
            _m_wGoodsStateSubPrefab = null;
            _loadGoodsStateSubPrefab(_goodsState);
        }
        else
        {
            _m_wGoodsStateSubPrefab.show();
        }
    }

    /// <summary>
    /// 加载新的标签
    /// </summary>
    /// <param name="_goodsState"></param>
    private void _loadGoodsStateSubPrefab(EWCGGoodsStateType _goodsState)
    {
        // NONE means no tag, so after a swap to NONE the cell has no tag at all.
        if (null == wnd || _goodsState == EWCGGoodsStateType.NONE)
        {
            return;
        }

        WCGCommonAssetPathInfo _assetInfo = wnd.getGoodsStateAssetPathInfo(_goodsState);
        if (_assetInfo == null)
        {
            return;
        }

        _m_wGoodsStateSubPrefab = new WCGGGUIGoodsStateSubPrefab(_assetInfo, wnd.parentGoodsState, _goodsState);
        _m_wGoodsStateSubPrefab.load(() =>
        {
            _m_wGoodsStateSubPrefab.show();
        });
    }

    #endregion

    #region 显示方式相关

    public void setBuyNum(int _num)
    {
        if (_m_sgiGoodsInfo == null)
        {
            return;
        }

        // The quantity only selects the price entry; it is not stored on the cell.
        _m_wGoodsPriceInfo = _m_sgiGoodsInfo.getGoodsPriceInfo(_num);

        refreshGoodsPrice();
    }

    public void refreshGoodsPrice()
    {
        if (null == wnd || _m_wResPriceWnd == null)
        {
            return;
        }

        // The price widget is shown even when no price is known, and in that case its previous
        // number and icon remain.
        _m_wResPriceWnd.showWnd();

        if (_m_wGoodsPriceInfo == null)
        {
            return;
        }

        int _needCount = _m_wGoodsPriceInfo.num;

        _m_wResPriceWnd.setResItemNum(_needCount);

        // The icon is only replaced when the price's icon reports it is enabled; otherwise the
        // previous icon stays.
        if (_m_wGoodsPriceInfo != null && _m_wGoodsPriceInfo.resIcon.enable())
        {
            _m_wResPriceWnd.setResItemIcon(_m_wGoodsPriceInfo.resIcon);
        }

        // The price's subId is read as the currency type. The result is kept for isEnough and also
        // sets the colour of the price text.
        _m_bIsEnough = WCGSingleton<WCGPlayerResourceMgr>.instance.isResourceEnough((EWCGCurrency)_m_wGoodsPriceInfo.subId, _needCount, false);
        _m_wResPriceWnd.refreshTextColor(_m_bIsEnough);
    }

    #endregion

    #endregion
}
