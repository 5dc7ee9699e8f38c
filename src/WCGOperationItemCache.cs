/*
 * Pools actor operation-item UI entries, which are created hidden under the transform of a
 * WCGGGUIMonoBlood window. Unlike most sibling caches, _resetItem also moves an entry back under
 * that parent and recentres it. This way an entry that was reparented while in use returns to the
 * cache parent before it is reused. Discard disposes of the entry.
 */
using System;
using GarvaFen;
using UnityEngine;

public class WCGOperationItemCache : _AALUICacheController<WCGGGUIWndActorOperationItem, WCGGGUIMonoActorOperationItem>
{
	private Transform _m_tParentTrans;

	public WCGOperationItemCache(WCGGGUIMonoBlood _wnd, int _minCount, int _maxCount)
		: base(_minCount, _maxCount)
	{
		// The same transform serves as the parent for creation and for every reset, so it must
		// stay valid for the life of the cache.
		if ((bool)_wnd)
		{
			_m_tParentTrans = _wnd.transform;
		}
	}

	protected override WCGGGUIWndActorOperationItem _createItem(WCGGGUIMonoActorOperationItem _template)
	{
		if (_template == null)
		{
			return null;
		}
		WCGGGUIMonoActorOperationItem monoItem = UnityEngine.Object.Instantiate(_template);
		if (null == monoItem)
		{
			return null;
		}
		monoItem.transform.SetParent(_m_tParentTrans);
		monoItem.transform.localPosition = Vector3.zero;
		monoItem.transform.localScale = Vector3.one;
		WCGGGUIWndActorOperationItem wndItem = new WCGGGUIWndActorOperationItem(monoItem);
		if (wndItem == null)
		{
			ALCommon.releaseGameObj(monoItem);
			return null;
		}
		// New entries start hidden, like entries after a reset.
		wndItem.hideWnd();
		return wndItem;
	}

	protected override string _warningTxt
	{
		get
		{
			return "WCGOperationItemCache";
		}
	}

	protected override void _discardItem(WCGGGUIWndActorOperationItem _item)
	{
		if (_item != null)
		{
			_item.discard();
		}
	}

	protected override void _onInit(WCGGGUIMonoActorOperationItem _template)
	{
	}

	protected override void _resetItem(WCGGGUIWndActorOperationItem _item)
	{
		// Entries whose window is null or destroyed are left untouched.
		if (_item != null && (bool)_item.wnd)
		{
			// Only the parent and local position are restored; scale stays as the last user left
			// it.
			_item.wnd.transform.SetParent(_m_tParentTrans);
			_item.wnd.transform.localPosition = Vector3.zero;
			_item.hideWnd();
		}
	}
}
