/*
 * Keeps a reusable pool of guild row windows inside a grid container and fills them from a list of
 * guild infos. Rows are created on demand through addItemWnd and reused by index on later calls.
 * Rows beyond the current list are hidden rather than destroyed. Reset and discard pass on to each
 * pooled row before emptying the pool.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// 公会列表
/// </summary>
public class WCGGGUIWndGuildGrid : _AWCGGGUIBasicSubWndContainer<WCGGGUIMonoGuildItem, WCGGGUIMonoGuildGrid, WCGGGUIWndGuildItem>
{
	public WCGGGUIWndGuildGrid(WCGGGUIMonoGuildGrid _containerMono)
		: base(_containerMono)
	{

	}

	protected override WCGGGUIWndGuildItem _createItemWnd(WCGGGUIMonoGuildItem _itemMono)
	{
		return new WCGGGUIWndGuildItem(_itemMono);
	}

	protected override void _onShowWnd()
	{

	}

	protected override void _onHideWnd()
	{

	}

	protected override void _onReset()
	{
		if (_m_lItemGroupList != null)
		{
			WCGGGUIWndGuildItem result = null;
			for (int i = 0; i < _m_lItemGroupList.Count; ++i)
			{
				result = _m_lItemGroupList[i];
				if (result == null)
				{
					continue;
				}

				result.resetWnd();
			}

			// Rows are reset first and only then dropped from the pool, so a later showItemList
			// starts creating rows again from index zero.
			_m_lItemGroupList.Clear();
		}
	}

	protected override void _onDiscard()
	{
		if (_m_lItemGroupList != null)
		{
			WCGGGUIWndGuildItem result = null;
			for (int i = 0; i < _m_lItemGroupList.Count; ++i)
			{
				result = _m_lItemGroupList[i];
				if (result == null)
				{
					continue;
				}

				result.discard();
			}

			_m_lItemGroupList.Clear();
			_m_lItemGroupList = null;
		}
	}

	protected override void _onWndInitDone()
	{
		if (wnd == null)
		{
			return;
		}

		_m_lItemGroupList = new List<WCGGGUIWndGuildItem>();
	}

	public void showItemList(List<WCGCommonGuildInfo> _guildList)
	{
		WCGGGUIWndGuildItem result = null;
		WCGCommonGuildInfo guildInfo = null;
		int i = 0;
		int iNum = 0;
		// With 3 guilds and 5 pooled rows, rows 0–2 are shown and filled and rows 3–4 are hidden.
		// With 7 guilds and 5 pooled rows, two new rows are created and added.
		for (i = 0; i < _guildList.Count; ++i)
		{
			guildInfo = _guildList[i];
			if (i >= _m_lItemGroupList.Count)
			{
				result = addItemWnd();
				if (result == null)
				{
					continue;
				}

				_m_lItemGroupList.Add(result);
			}
			else
			{
				result = _m_lItemGroupList[i];
			}

			result.showWnd();
			result.setGuildInfo(guildInfo);

			++iNum;
		}

		for (i = iNum; i < _m_lItemGroupList.Count; ++i)
		{
			_m_lItemGroupList[i].hideWnd();
		}
	}

	private List<WCGGGUIWndGuildItem> _m_lItemGroupList = null;
}
