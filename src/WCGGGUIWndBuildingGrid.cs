/*
 * Gives a building grid container its item windows: each item mono handed to _createItemWnd is
 * wrapped in a new WCGGGUIWndBattleGridBuildingItem.
 */
using System.Collections.Generic;
using GarvaFen;

public class WCGGGUIWndBuildingGrid : _ATALUGUISubWndBasicContainer<WCGGGUIMonoBattleGridBuildingItem, WCGGGUIMonoBuildingGrid, WCGGGUIWndBattleGridBuildingItem>
{
	/// <summary>
	/// Emptied on both reset and discard, so after either one the grid holds no child entries here.
	/// </summary>
	private List<WCGGGUIWndBattleGridBuildingItem> _m_lChildItemList = new List<WCGGGUIWndBattleGridBuildingItem>();

	public WCGGGUIWndBuildingGrid(WCGGGUIMonoBuildingGrid _containerMono)
		: base(_containerMono)
	{
	}

	protected override WCGGGUIWndBattleGridBuildingItem _createItemWnd(WCGGGUIMonoBattleGridBuildingItem _itemMono)
	{
		return new WCGGGUIWndBattleGridBuildingItem(_itemMono);
	}

	protected override void _onShowWnd()
	{
	}

	protected override void _onHideWnd()
	{
	}

	protected override void _onDiscard()
	{
		_m_lChildItemList.Clear();
	}

	protected override void _onReset()
	{
		_m_lChildItemList.Clear();
	}

	protected override void _onWndInitDone()
	{
		if (!(wnd == null))
		{
		}
	}

	private void setItemList()
	{
	}
}
