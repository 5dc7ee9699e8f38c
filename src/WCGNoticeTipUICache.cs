/*
 * Pools battle notice-tip text entries, each cloned from a WCGGGUIMonoBattleTipsTxtInfo template,
 * placed under the parentGo of a battle-tips window and wrapped in a WCGGGUIWndBattleTipItem.
 * Construction fixes the parent, creation builds and places an entry, reset hides it and discard
 * disposes of it.
 */
using System;
using GarvaFen;
using UnityEngine;

public class WCGNoticeTipUICache : _AALUICacheController<WCGGGUIWndBattleTipItem, WCGGGUIMonoBattleTipsTxtInfo>
{
	private Transform _m_tParentTrans;

	public WCGNoticeTipUICache(WCGGGUIMonoBattleTips _wnd, int _minCount, int _maxCount)
		: base(_minCount, _maxCount)
	{
		// A null or destroyed window or parentGo leaves the parent null, so clones end up at the
		// scene root.
		if ((bool)_wnd && (bool)_wnd.parentGo)
		{
			_m_tParentTrans = _wnd.parentGo.transform;
		}
	}

	protected override WCGGGUIWndBattleTipItem _createItem(WCGGGUIMonoBattleTipsTxtInfo _template)
	{
		if (_template == null)
		{
			return null;
		}
		WCGGGUIMonoBattleTipsTxtInfo monoItem = UnityEngine.Object.Instantiate(_template);
		if (null == monoItem)
		{
			return null;
		}
		// Local position and scale are forced after reparenting because SetParent keeps the world
		// pose by default.
		monoItem.transform.SetParent(_m_tParentTrans);
		monoItem.transform.localPosition = Vector3.zero;
		monoItem.transform.localScale = Vector3.one;
		WCGGGUIWndBattleTipItem wndItem = new WCGGGUIWndBattleTipItem(monoItem);
		if (wndItem == null)
		{
			ALCommon.releaseGameObj(monoItem);
			return null;
		}
		return wndItem;
	}

	protected override string _warningTxt
	{
		get
		{
			return "WCGNoticeTipUICache";
		}
	}

	protected override void _discardItem(WCGGGUIWndBattleTipItem _item)
	{
		if (_item != null)
		{
			_item.discard();
		}
	}

	protected override void _onInit(WCGGGUIMonoBattleTipsTxtInfo _template)
	{
	}

	/// <summary>
	/// Reset only hides the entry and does not reparent or reposition it.
	/// </summary>
	protected override void _resetItem(WCGGGUIWndBattleTipItem _item)
	{
		if (_item != null)
		{
			_item.hideWnd();
		}
	}
}
