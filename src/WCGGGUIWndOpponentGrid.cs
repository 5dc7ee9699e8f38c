/*
 * Keeps one opponent item window per player in a match camp, reusing existing items by position.
 * setItemsList updates items in order, asks the base container for more when players outnumber
 * items, and removes surplus items from the end, so ItemList follows the last list given.
 */
using System;
using System.Collections.Generic;
using GarvaFen;

public class WCGGGUIWndOpponentGrid : _ATALUGUISubWndBasicContainer<WCGGGUIMonoOpponentItem, WCGGGUIMonoOpponentGrid, WCGGGUIWndOpponentItem>
{
	/// <summary>
	/// Null until _onWndInitDone runs, so setItemsList and hideAllReadyTag need init first.
	/// </summary>
	private List<WCGGGUIWndOpponentItem> _m_lItemList;

	public List<WCGGGUIWndOpponentItem> ItemList
	{
		get
		{
			return _m_lItemList;
		}
	}

	public WCGGGUIWndOpponentGrid(WCGGGUIMonoOpponentGrid _containerMono)
		: base(_containerMono)
	{
	}

	protected override WCGGGUIWndOpponentItem _createItemWnd(WCGGGUIMonoOpponentItem _itemMono)
	{
		return new WCGGGUIWndOpponentItem(_itemMono);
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
		_m_lItemList = new List<WCGGGUIWndOpponentItem>();
	}

	public void setItemsList(List<WCGTeamMemberInfo> _playerList)
	{
		// A null list leaves the current items untouched.
		if (_playerList != null)
		{
			WCGGGUIWndOpponentItem opponentItem = null;
			WCGTeamMemberInfo playerInfo = null;
			int index = 0;
			int shownCount = 0;
			for (index = 0; index < _playerList.Count; index++)
			{
				playerInfo = _playerList[index];
				if (index >= _m_lItemList.Count)
				{
					opponentItem = addItemWnd();
					if (opponentItem == null)
					{
						continue;
					}
					_m_lItemList.Add(opponentItem);
				}
				else
				{
					opponentItem = _m_lItemList[index];
				}
				opponentItem.setOpponentItem(playerInfo);
				shownCount++;
			}
			index = shownCount;
			// index is not advanced because RemoveAt shifts the next item into it; with 5 items
			// and 3 players, items 3 and 4 are removed.
			while (index < _m_lItemList.Count)
			{
				opponentItem = _m_lItemList[index];
				removeItemWnd(opponentItem);
				_m_lItemList.RemoveAt(index);
			}
		}
	}

	public void hideAllReadyTag()
	{
		WCGGGUIWndOpponentItem opponentItem = null;
		for (int i = 0; i < _m_lItemList.Count; i++)
		{
			opponentItem = _m_lItemList[i];
			if (!(opponentItem == null))
			{
				opponentItem.hideReadyTagForce();
			}
		}
	}
}
