/*
 * Hosts the honor detail grid, with one item per entry of the shared battle honor reference list.
 * On init it wires the background and close buttons to hide the grid, sizes the grid to the list
 * count and starts hidden. The grid base then asks _refreshItemwnd to fill each item by its index.
 */
using System;
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndBattleSettlementHonorDetailGrid : _AWCGGGUIBasicGridSubWnd<WCGGGUIMonoBattleSettlementHonorDetail, WCGGGUIMonoBattleSettlementHonorDetailGrid, WCGGGUIWndBattleSettlementHonorDetail>
{
    public WCGGGUIWndBattleSettlementHonorDetailGrid(WCGGGUIMonoBattleSettlementHonorDetailGrid _containerMono) : base(_containerMono)
    {
    }

    protected override WCGGGUIWndBattleSettlementHonorDetail _createItemWnd(WCGGGUIMonoBattleSettlementHonorDetail _itemMono)
    {
        WCGGGUIWndBattleSettlementHonorDetail _wnd = new WCGGGUIWndBattleSettlementHonorDetail(_itemMono);
        return _wnd;
    }

    protected override void _refreshItemwnd(WCGGGUIWndBattleSettlementHonorDetail _itemWnd, int _itemIdx)
    {
        // An index at or past the list count passes null, which setRef ignores, so such an item
        // keeps its old content.
        if (_itemIdx >= WCGSingleton<WCGRefCoreMgr>.instance.battleHonorInfoMap.refList.Count)
        {
            _itemWnd.setRef(null);
            return;
        }

        _itemWnd.setRef(WCGSingleton<WCGRefCoreMgr>.instance.battleHonorInfoMap.refList[_itemIdx]);
    }

    protected override void _onShowWnd()
    {
        
    }

    protected override void _onHideWnd()
    {
        
    }

    protected override void _onReset()
    {
        
    }

    protected override void _onDiscard()
    {
        
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        ALUGUICommon.combineBtnClick(wnd.BGBtn, _onCloseBtnClick);
        ALUGUICommon.combineBtnClick(wnd.closeBtn, _onCloseBtnClick);
        setItemCount(WCGSingleton<WCGRefCoreMgr>.instance.battleHonorInfoMap.refList.Count);

        // The grid is hidden right after setup, so it only appears when something shows it from
        // outside.
        hideWnd();
    }

    private void _onCloseBtnClick(GameObject _go)
    {
        hideWnd();
    }
}
