/*
 * Shows the item reward group by handing the item list to a common item grid created from the view
 * on init; the grid is reset and discarded along with this window.
 */
using System;
using GarvaFen;

public class WCGGGUIWndBattleSettlementRewardItemGroup : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoBattleSettlementItemGroup>
{
	WCGGGUIWndCommonItemGrid _m_wRewardGrid;

	public WCGGGUIWndBattleSettlementRewardItemGroup(WCGGGUIMonoBattleSettlementItemGroup _wnd) : base(_wnd)
	{
	}

	//--------------------------------------原生接口------------------------------------
	protected override void _onShowWnd()
	{
		
	}

	protected override void _onHideWnd()
	{
		
	}

	protected override void _onReset()
	{
		if (_m_wRewardGrid != null)
		{
			_m_wRewardGrid.resetWnd();
		}
	}

	protected override void _onDiscard()
	{
		if (_m_wRewardGrid != null)
		{
			_m_wRewardGrid.discard();
		}
		_m_wRewardGrid = null;
	}

	protected override void _onWndInitDone()
	{
		if(null == wnd)
		{
			return;
		}

		if (wnd.monoRewardItemGrid != null)
		{
			_m_wRewardGrid = new WCGGGUIWndCommonItemGrid(wnd.monoRewardItemGrid);
		}
	}

	public void showItemList(ItemData[] _items, Action _doneAction)
	{
		if (_m_wRewardGrid != null)
		{
			_m_wRewardGrid.showItemList(_items, _doneAction);
		}

		// The done action reaches only the grid; this window is shown with no callback of its own.
		base.showWnd();
	}
}
