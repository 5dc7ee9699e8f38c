/*
 * Shows one cost entry: its icon, its amount, and an amount color that reflects whether the player
 * holds enough of a currency. initItem fills the icon and text, picks the first color, then shows
 * the window. While shown, the item listens to the player resource manager's count-change event
 * and recolors itself when the matching currency changes. The listener is added in _onShowWnd and
 * removed in _onHideWnd, so the two calls must stay paired.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;
//==============================
/*Class: WCGGGUIWndCardDetailResItem 

 * Desc: 卡片获取路径物品信息
 * */
//==============================
public class WCGGGUIWndCardDetailResItem : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoCardDetailResItem> {
    private WCGGuiWndSprite _m_wIconSubWnd;
    /// <summary>
    /// Starts as an empty instance and is replaced by the entry passed to initItem.
    /// </summary>
    private WCGShopGoodsPriceInfo _m_aCostCondition = new WCGShopGoodsPriceInfo();
    /// <summary>
    /// The amount text's color as set in the prefab, restored whenever the text is not shown in
    /// red.
    /// </summary>
    private Color _m_cOrigColor;
    public WCGGGUIWndCardDetailResItem(WCGGGUIMonoCardDetailResItem _wnd) : base(_wnd) {
    }
    #region func-override
    protected override void _onShowWnd() {
        // Every add here must be matched by the removal in _onHideWnd, or the manager keeps
        // calling a hidden or discarded item.
        WCGSingleton<WCGPlayerResourceMgr>.instance.onResourceCountChg += _onPlayerResChg;
    }
    protected override void _onHideWnd() {
        WCGSingleton<WCGPlayerResourceMgr>.instance.onResourceCountChg -= _onPlayerResChg;
    }
    protected override void _onReset() {
        if(_m_wIconSubWnd != null) {
            _m_wIconSubWnd.discardTexture();
        }
    }
    protected override void _onDiscard() {
        if(_m_wIconSubWnd != null) {
            _m_wIconSubWnd.discard();
        }
        _m_wIconSubWnd = null;
    }
    protected override void _onWndInitDone() {
        if(null == wnd) {
            return;
        }
        // 消耗物品Icon指定
        if(null != wnd.ResIcon) {
            _m_wIconSubWnd = new WCGGuiWndSprite(wnd.ResIcon);
        }

        // 颜色记录，换资源显示时切换
        if(wnd.ResNumText != null) {
            _m_cOrigColor = wnd.ResNumText.color;
        }
    }
    #endregion
    #region func
    // 在这里鉴定 WCGShopGoodsPriceInfo 根据这个情况进行资源展示
    public void initItem(WCGShopGoodsPriceInfo _costCondition) {
        if(_costCondition == null) {
            Debug.LogError("WCGShopGoodsPriceInfo is null");
            return;
        }
        _m_aCostCondition = _costCondition;
        // The icon is set before the wnd null check, so the icon sub window must exist by this
        // point.
        _m_wIconSubWnd.setTexture(_m_aCostCondition.resIcon);
        if(wnd == null)
            return;
        ALUGUICommon.setLabelTxt(wnd.ResNumText, _m_aCostCondition.num);

        // subId is read as a currency id for the first color check only when the cost is a currency.
        if(_m_aCostCondition.type == EWCGItemType.CURRENCY)
            _checkResNum(WCGSingleton<WCGPlayerResourceMgr>.instance.getValue((EWCGCurrency)_m_aCostCondition.subId));
        else
            refreshTextColor(false);
        // Showing the window is what subscribes _onPlayerResChg, so later balance changes only
        // recolor the item after this call.
        this.showWnd();
  
    }
    public void refreshTextColor(bool _enough) {
        if(wnd == null)
            return;
        // Passing true turns the amount red; _checkResNum passes true when the cost exceeds the
        // held amount.
        ALUGUICommon.setUIObjColor(wnd.ResNumText, _enough ?  Color.red : _m_cOrigColor);
    }
    #endregion
    #region func-delegate
    private void _onPlayerResChg(EWCGCurrency _type, long _srcValue, long _nowValue) {
        // 处于hide状态严禁下面的代码
        if(false == this.isShow) {
            return;
        }
        if(_m_aCostCondition == null)
            return;
        // The enum values are compared as ints because subId and EWCGCurrency are different types;
        // changes to any other currency are ignored.
        if(_m_aCostCondition.type == EWCGItemType.CURRENCY && (int)_m_aCostCondition.subId == (int)_type) {
            _checkResNum(_nowValue);
        }
    }
    private void _checkResNum(float _num) {
        if(_m_aCostCondition == null)
            return;
        // For example, a cost of 500 with 300 held gives 500 > 300, so the text turns red; with
        // 500 held the comparison is false and the original color returns.
        refreshTextColor(_m_aCostCondition.num > _num);
    }
    #endregion
}
