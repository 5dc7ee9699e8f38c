/*
 * Container of reward item sub-windows for the settlement screen. _createItemWnd wraps each reward
 * item mono the container hands it in a common reward sub-window, and the lifecycle hooks add
 * nothing further.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIWndSettlementRewardGrid :
    _ATALUGUISubWndBasicContainer
    <WCGGGUIMonoCommonRewardItem,
        WCGGGUIMonoSettlementRewardGrid,
        WCGGGUIWndCommonRewardSubWnd>
{
    public WCGGGUIWndSettlementRewardGrid(WCGGGUIMonoSettlementRewardGrid _containerMono) : base(_containerMono)
    {
    }

    protected override WCGGGUIWndCommonRewardSubWnd _createItemWnd(WCGGGUIMonoCommonRewardItem _itemMono)
    {
        return new WCGGGUIWndCommonRewardSubWnd(_itemMono);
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
    }

    public void refreshItemList(List<ItemData> _itemList)
    {
    }
}
