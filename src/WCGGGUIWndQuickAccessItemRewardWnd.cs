/*
 * Shows one mail's reward items in a common item grid. The grid is built in _onWndInitDone only
 * when the prefab provides emailRewardItemMono; without it, initItem returns without showing
 * anything.
 */
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndQuickAccessItemRewardWnd : _ATALBasicUISubWnd<WCGGGUIMonoQuickAccessItemReward>
{
    private WCGGGUIWndCommonItemGrid _m_wEmailRewardGrid;

    public WCGGGUIWndQuickAccessItemRewardWnd(WCGGGUIMonoQuickAccessItemReward _wnd)
        : base(_wnd)
    { }

    protected override void _onShowWnd()
    { }

    protected override void _onHideWnd()
    { }

    protected override void _onReset()
    {
        if (null != _m_wEmailRewardGrid)
        {
            _m_wEmailRewardGrid.resetWnd();
        }
    }

    protected override void _onDiscard()
    {
        if (null != _m_wEmailRewardGrid)
        {
            _m_wEmailRewardGrid.discard();
        }
        // Nulling after discard makes later reset and initItem calls skip the grid.
        _m_wEmailRewardGrid = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        if (null != wnd.emailRewardItemMono)
        {
            _m_wEmailRewardGrid = new WCGGGUIWndCommonItemGrid(wnd.emailRewardItemMono);
        }
    }

    public void initItem(WCGEmailInfo _emailInfo)
    {
        if (null == _m_wEmailRewardGrid)
        {
            return;
        }
        // The mail's UniformIDS list is copied to an array and handed to the grid with false as
        // the first argument.
        _m_wEmailRewardGrid.setItemList(false, _emailInfo.UniformIDS.ToArray());
        showWnd();
    }
}
