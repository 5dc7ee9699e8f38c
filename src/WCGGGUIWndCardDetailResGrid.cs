/*
 * Builds the list of cost entries shown in a card's detail view. initAllResItem clears the
 * container, then adds one item window per price entry and passes that entry to it. _createItemWnd
 * records every item window it creates in a private list, and _onDiscard walks that list to
 * discard them. The list is only created in _onWndInitDone, so initialization must finish before
 * any item is added.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;
//==============================
/*Class: WCGGGUIWndCardDetailResGrid  

 * Desc: 装备获得途径物品列表
 * */
//==============================
public class WCGGGUIWndCardDetailResGrid : _AWCGGGUIBasicSubWndContainer<WCGGGUIMonoCardDetailResItem, WCGGGUIMonoCardDetailResGrid, WCGGGUIWndCardDetailResItem> {
    private List<WCGGGUIWndCardDetailResItem> _m_wTechnologResItemList;
    public WCGGGUIWndCardDetailResGrid(WCGGGUIMonoCardDetailResGrid _containerMono)
        : base(_containerMono) { }
    #region func-override
    protected override WCGGGUIWndCardDetailResItem _createItemWnd(WCGGGUIMonoCardDetailResItem _itemMono) {
        WCGGGUIWndCardDetailResItem result = new WCGGGUIWndCardDetailResItem(_itemMono);
        if(result != null) {
            // Keeping the item here is what lets _onDiscard release it later; items that skip this
            // list are not discarded by this container.
            _m_wTechnologResItemList.Add(result);
        }
        return result;
    }
    protected override void _onShowWnd() {
    }

    protected override void _onHideWnd() {
    }
    protected override void _onReset() {
    }
    protected override void _onDiscard() {
        if(_m_wTechnologResItemList != null) {
            WCGGGUIWndCardDetailResItem _each;
            for (int _index = 0; _index < _m_wTechnologResItemList.Count; _index++) {
                _each = _m_wTechnologResItemList[_index];
                if(_each == null)
                    continue;
                _each.discard();
            }
            _m_wTechnologResItemList.Clear();
            // Setting the list to null means any later _createItemWnd call fails until
            // _onWndInitDone runs again.
            _m_wTechnologResItemList = null;
        }
    }
    protected override void _onWndInitDone() {
        _m_wTechnologResItemList = new List<WCGGGUIWndCardDetailResItem>();
    }
    #endregion

    #region func
    public void initAllResItem(List<WCGShopGoodsPriceInfo> _costList) {
        // clearAll runs before the null check, so a null cost list still leaves the grid empty
        // rather than showing stale entries.
        clearAll();
        if(_costList == null) {
            Debug.LogError("Item's CostList is null");
            return;
        }
        WCGGGUIWndCardDetailResItem _itemWnd;
        // Items are added in list order, so the on-screen order matches the order of _costList.
        for(int _index = 0; _index < _costList.Count; _index++) {
            _itemWnd = addItemWnd();
            if(_itemWnd != null) {
                _itemWnd.initItem(_costList[_index]);
            }
        }
    }
    #endregion

}
