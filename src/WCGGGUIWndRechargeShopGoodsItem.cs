/*
 * Draws one recharge goods entry: icon, translated name and price, sold-out mark, purchase limit
 * and an optional state badge. Buy-button clicks are reported through onClickGoodsItem. The badge
 * is a separately loaded sub-prefab chosen by goods state type. It is reused while the state stays
 * the same, discarded and reloaded when the state changes, and absent for NONE or when the mono
 * has no path for that state. WCGGGUIGoodsStateSubPrefab is that badge, holding its asset path,
 * object name and state.
 */
using GarvaFen;
using System;
using UnityEngine;


public class WCGGGUIWndRechargeShopGoodsItem : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoRechargeShopGoodsItem>
{
    /// <summary>
    /// Invoked with the current goods when the buy button is pressed; nothing is sent while no
    /// goods is set.
    /// </summary>
    public Action<LANRARIARechargeGoodsInfo> onClickGoodsItem;
    private WCGGuiWndTexture _m_wGoodsIconWnd;
    private WCGGuiWndSprite _m_wResIconSubWnd;
    private WCGGGUIGoodsStateSubPrefab _m_wGoodsStateSubPrefab;
    /// <summary>
    /// Last goods passed to setGoodsInfo, possibly null. It drives gameGoodsId and the buy click.
    /// </summary>
    private LANRARIARechargeGoodsInfo _m_giGoodsInfo;

    public WCGGGUIWndRechargeShopGoodsItem(WCGGGUIMonoRechargeShopGoodsItem _wnd) : base(_wnd)
    {
    }

    /// <summary> 商品游戏内id </summary>
    public long gameGoodsId { get { return _m_giGoodsInfo != null ? _m_giGoodsInfo.gameGoodsId : 0; } }

    /// <summary>
    /// 窗口显示要执行的代码
    /// </summary>
    protected override void _onShowWnd()
    {
        if (_m_wGoodsIconWnd != null) { _m_wGoodsIconWnd.showWnd(); }
        if (_m_wResIconSubWnd != null) { _m_wResIconSubWnd.showWnd(); }
    }

    /// <summary>
    /// 窗口隐藏要执行的代码
    /// </summary>
    protected override void _onHideWnd()
    {
        
    }

    /// <summary>
    /// 重置所有要重置的数据和状态的代码 = 例如窗口打开的时候要初始化数据为默认值的部分
    /// </summary>
    protected override void _onReset()
    {
        if (_m_wGoodsIconWnd != null) { _m_wGoodsIconWnd.discardTexture(); }
        if (_m_wResIconSubWnd != null) { _m_wResIconSubWnd.discardTexture(); }
    }

    /// <summary>
    /// 窗口销毁要执行的代码
    /// </summary>
    protected override void _onDiscard()
    {
        if (_m_wGoodsIconWnd != null) { _m_wGoodsIconWnd.discard(); }
        _m_wGoodsIconWnd = null;

        if (_m_wResIconSubWnd != null) { _m_wResIconSubWnd.discard(); }
        _m_wResIconSubWnd = null;

        _m_giGoodsInfo = null;
        if (_m_wGoodsStateSubPrefab != null) { _m_wGoodsStateSubPrefab.discard(); }
        _m_wGoodsStateSubPrefab = null;
    }

    /// <summary>
    /// 子窗口初始化要执行的部分
    /// </summary>
    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        if (wnd.imgGoodsIcon != null)
            _m_wGoodsIconWnd = new WCGGuiWndTexture(wnd.imgGoodsIcon);
        if (wnd.imgResType != null)
            _m_wResIconSubWnd = new WCGGuiWndSprite(wnd.imgResType);
        // Clears any existing handlers before wiring the buy button, so only subscribers added
        // after init receive clicks.
        onClickGoodsItem = null;
        ALUGUICommon.combineBtnClick(wnd.btnBuy, _onClickBuyButton);
    }

    public void setGoodsInfo(LANRARIARechargeGoodsInfo _goodsInfo)
    {
        // Stored before the null check, so passing null clears the entry and later buy clicks do
        // nothing.
        _m_giGoodsInfo = _goodsInfo;
        if (_goodsInfo == null) { return; }
        if (_m_wGoodsIconWnd != null) { _m_wGoodsIconWnd.setTexture(_goodsInfo.goodsInfoCfg.icon); }
        ALUGUICommon.setLabelTxt(wnd.txtGoodsName, WCGSingleton<WCGTextTranslate>.instance.getLanguage(_goodsInfo.goodsInfoCfg.goods_name));
        ALUGUICommon.setLabelTxt(wnd.txtPrice, WCGSingleton<WCGTextTranslate>.instance.getLanguage(_goodsInfo.goodsInfoCfg.show_price));
        ALUGUICommon.setGameObjEnable(wnd.goSoldOutMark, _goodsInfo.isSoldOut);
        // A buyTimeLimit of 0 hides the limit group and leaves its text untouched. Any other value
        // is shown through the translated limit string.
        ALUGUICommon.setGameObjEnable(wnd.goBuyLimit, _goodsInfo.buyTimeLimit != 0);
        if (_goodsInfo.buyTimeLimit != 0)
        {
            ALUGUICommon.setLabelTxt(wnd.txtBuyLimitDesc, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*recharge_goods_buy_limit", _goodsInfo.buyTimeLimit));
        }
        _showGoodsStateSubPrefab(_goodsInfo.goodsInfoCfg.goods_state_type);
    }

    
    private void _showGoodsStateSubPrefab(EWCGGoodsStateType _goodsState)
    {
        // No badge exists yet, either because this is the first goods or because an earlier load
        // was skipped.
        if (_m_wGoodsStateSubPrefab == null)
        {
            _loadGoodsStateSubPrefab(_goodsState);
        }
        else if (_m_wGoodsStateSubPrefab.goodsState != _goodsState)
        {
            // After discard the old reference is cleared, so it stays null if the new load returns
            // early for NONE or a missing path.
            _m_wGoodsStateSubPrefab.discard();
            _m_wGoodsStateSubPrefab = null;
            _loadGoodsStateSubPrefab(_goodsState);
        }
        else
        {
            // The state is unchanged, so the already loaded badge is shown again.
            _m_wGoodsStateSubPrefab.show();
        }
    }

    private void _loadGoodsStateSubPrefab(EWCGGoodsStateType _goodsState)
    {
        // NONE, or a state with no asset path in the mono, leaves the item without a badge.
        if (wnd == null || _goodsState == EWCGGoodsStateType.NONE) { return; }
        WCGCommonAssetPathInfo _assetPathInfo = wnd.getGoodsStateAssetPathInfo(_goodsState);
        if (_assetPathInfo == null) { return; }
        _m_wGoodsStateSubPrefab = new WCGGGUIGoodsStateSubPrefab(_assetPathInfo, wnd.parentGoodsState, _goodsState);
        // Loading is asynchronous; the badge is shown from the callback once its prefab is ready.
        _m_wGoodsStateSubPrefab.load(() => {
            _m_wGoodsStateSubPrefab.show();
        });
    }

    private void _onClickBuyButton(GameObject _go)
    {
        if (_m_giGoodsInfo == null) { return; }
        if (onClickGoodsItem != null) { onClickGoodsItem(_m_giGoodsInfo); }
    }
}

public class WCGGGUIGoodsStateSubPrefab : _ATALSubPrefabObj<ALBasicSubPrefabMono>
{
    private string _m_sAssetPath;
    private string _m_sObjName;
    private EWCGGoodsStateType _m_eGoodsState;

    /// <summary>
    /// Copies the asset path and object name out of the path info, so the info must not be null.
    /// </summary>
    public WCGGGUIGoodsStateSubPrefab(WCGCommonAssetPathInfo _assetPathInfo, Transform _parent, EWCGGoodsStateType _goodsState) : base (_parent)
    {
        _m_sAssetPath = _assetPathInfo.assetPath;
        _m_sObjName = _assetPathInfo.wndObjName;
        _m_eGoodsState = _goodsState;
    }

    /// <summary> 商品状态 </summary>
    public EWCGGoodsStateType goodsState { get { return _m_eGoodsState; } }
    /// <summary> mono资源路径 </summary>
    protected override string _monoAssetPath { get { return _m_sAssetPath; } }
    /// <summary> mono窗口名 </summary>
    protected override string _monoObjName { get { return _m_sObjName; } }
    /// <summary> 资源核心管理器 </summary>
    protected override ALResourceCore _resourceCore { get { return WCGGameResCore.instance; } }

    protected override void _onDiscard() { }
    protected override void _onHide() { }
    protected override void _onShow() { }
    protected override void _onInitDone() { }
}
